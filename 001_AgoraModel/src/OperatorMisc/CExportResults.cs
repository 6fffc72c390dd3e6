using AgoraAlto;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Serialization;

namespace Agora.Model.OperatorMisc
{
  /// <summary>
  /// Class exporting results from an ImageAnalysis (in an ALTO version v3-v4 XML file format)
  /// </summary>
  public class CExportResults: Agora.Model.Project.CStepOperator
  {
    /// <summary>
    ///  List of EOC (english names) interpreted as Textblock in Alto format.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItem("EOCType", typeof(string))]
    [System.Xml.Serialization.XmlArray("AltoTextblockEOCTypes")]
    public List<string> AltoTextblockEOCTypes
    {
      get { return _AltoTextblockEOCTypes; }
      set { _AltoTextblockEOCTypes = value; }
    }
    private List<string> _AltoTextblockEOCTypes = new List<string>();

    /// <summary>
    ///  List of EOC (english names) interpreted as Textline in Alto format.
    /// </summary>
    [System.Xml.Serialization.XmlArray("AltoTextlineEOCTypes")]
    [System.Xml.Serialization.XmlArrayItem("EOCType", typeof(string))]
    public List<string> AltoTextlineEOCTypes
    {
      get { return _AltoTextlineEOCTypes; }
      set { _AltoTextlineEOCTypes = value; }
    }
    private List<string> _AltoTextlineEOCTypes = new List<string>();

    /// <summary>
    ///  List of EOC (english names) interpreted as Word in Alto format.
    /// </summary>
    [System.Xml.Serialization.XmlArray("AltoWordEOCTypes")]
    [System.Xml.Serialization.XmlArrayItem("EOCType", typeof(string))]
    public List<string> AltoWordEOCTypes
    {
      get { return _AltoWordEOCTypes; }
      set { _AltoWordEOCTypes = value; }
    }
    private List<string> _AltoWordEOCTypes = new List<string>();

    /// <summary>
    ///  List of EOC (english names) interpreted as String in Alto format.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItem("EOCType", typeof(string))]
    [System.Xml.Serialization.XmlArray("AltoStringEOCTypes")]
    public List<string> AltoStringEOCTypes
    {
      get { return _AltoStringEOCTypes; }
      set { _AltoStringEOCTypes = value; }
    }
    private List<string> _AltoStringEOCTypes = new List<string>();

    /// <summary>
    ///  List of EOC (english names) interpreted as Illustration Alto format.
    /// </summary>
    [System.Xml.Serialization.XmlArray("AltoIllustrationEOCTypes")]
    [System.Xml.Serialization.XmlArrayItem("EOCType", typeof(string))]
    public List<string> AltoIllustrationEOCTypes
    {
      get { return _AltoIllustrationEOCTypes; }
      set { _AltoIllustrationEOCTypes = value; }
    }
    private List<string> _AltoIllustrationEOCTypes = new List<string>();

    /// <summary>
    /// If true, thumbnails of entities will be generated and included in the resulting Alto document
    /// </summary>
    [System.Xml.Serialization.XmlElement("AltoGenerateThumbnails")]
    public bool AltoGenerateThumbnails
    {
      get { return _AltoGenerateThumbnails; }
      set { _AltoGenerateThumbnails = value; }
    }
    private bool _AltoGenerateThumbnails = false;

    private string _OriginalImageBasename = null;
    private string _OriginalImageID = null;
    private string _AltoImageFilename = null;
    private string _AltoImageBasename = null;
    private string _AltoImageID = null;
    private AgoraAlto.alto _AltoData = null;
    private Bitmap _SrcImage = null;
    private string _SrcImageFilename = null;
    private int _ThumbnailsCounter = 0;

    /// <summary>
    /// Empty contructor
    /// </summary>
    public CExportResults()
    {

    }

    /// <summary>
    /// Main constructor
    /// </summary>
    /// <param name="textblockEOCTypes">List of EOC (english names) interpreted as Textblocks in Alto format.</param>
    /// <param name="textlineEOCTypes">List of EOC (english names) interpreted as Textline in Alto format.</param>
    /// <param name="wordEOCTypes">List of EOC (english names) interpreted as Word in Alto format.</param>
    /// <param name="stringEOCTypes">List of EOC (english names) interpreted as String in Alto format.</param>
    /// <param name="illustrationEOCTypes">List of EOC (english names) interpreted as Illustration in Alto format.</param>
    /// <param name="generateThumbnails">If true, thumbnails of entities will be generated and included in the resulting Alto document.</param>
    public CExportResults(List<string> textblockEOCTypes, List<string> textlineEOCTypes, List<string> wordEOCTypes, List<string> stringEOCTypes, List<string> illustrationEOCTypes, bool generateThumbnails)
    {
      _AltoTextblockEOCTypes.Clear();
      foreach (var item in textblockEOCTypes)
      {
        // Each name is copied into a new string instance. A null list or a null item throws here.
        string it = new string(item.ToCharArray());
        _AltoTextblockEOCTypes.Add(it);
      }
      _AltoTextlineEOCTypes.Clear();
      foreach (var item in textlineEOCTypes)
      {
        string it = new string(item.ToCharArray());
        _AltoTextlineEOCTypes.Add(it);
      }
      _AltoWordEOCTypes.Clear();
      foreach (var item in wordEOCTypes)
      {
        string it = new string(item.ToCharArray());
        _AltoWordEOCTypes.Add(it);
      }
      _AltoStringEOCTypes.Clear();
      foreach (var item in stringEOCTypes)
      {
        string it = new string(item.ToCharArray());
        _AltoStringEOCTypes.Add(it);
      }
      _AltoIllustrationEOCTypes.Clear();
      foreach (var item in illustrationEOCTypes)
      {
        string it = new string(item.ToCharArray());
        _AltoIllustrationEOCTypes.Add(it);
      }
      this.AltoGenerateThumbnails = generateThumbnails;
    }

    /// <summary>
    /// Clone method.
    /// </summary>
    public override Project.CStepOperator Clone()
    {
      // The constructor copies the lists, so the clone does not share them with this instance.
      return new CExportResults(_AltoTextblockEOCTypes, _AltoTextlineEOCTypes, _AltoWordEOCTypes, _AltoStringEOCTypes, _AltoIllustrationEOCTypes, _AltoGenerateThumbnails);
    }

    /// <summary>
    /// Main use method. Applies the operator to the analysis.
    /// Can spend a very long time, because thumbnails of the extracted images are saved.
    /// </summary>
    /// <param name="analysis">Input analysis of the image.</param>
    public override bool Apply(Agora.Model.ImageAnalysis.CImageAnalysis analysis)
    {
      // The reflected type name of the current frame is the class name, and it is used as the
      // trace category.
      string FROMNAME = new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
      Trace.WriteLine("Start export...", FROMNAME);
      bool result = true;
      // Each step is combined with &= and not &&, so every later step still runs when an earlier
      // one returns false. The result only reports whether any step failed.
      result &= Agora.Model.Utils.GLOBALDATA.CheckDestinationDirectories();
      result &= RetrieveAndRenameImage();
      result &= CreateAltoStructure();
      result &= FillAltoStructure(analysis);
      result &= SaveAltoStructure();
      Trace.WriteLine("OK.", FROMNAME);
      return result;
    }

    /// <summary>
    /// Override of ToString method.
    /// </summary>
    public override string ToString()
    {
      String result = "Export:";
      result += "AltoStringType={";
      foreach (string eocType in _AltoStringEOCTypes)
      {
        result += eocType + ",";
      }
      result += "},AltoTextlineType={";
      foreach (string eocType in _AltoTextlineEOCTypes)
      {
        result += eocType + ",";
      }
      result += "},AltoWordType={";
      foreach (string eocType in _AltoWordEOCTypes)
      {
        result += eocType + ",";
      }
      result += "},AltoTextblockType={";
      foreach (string eocType in _AltoTextblockEOCTypes)
      {
        result += eocType + ",";
      }
      result += "},AltoIllustrationType={";
      foreach (string eocType in _AltoIllustrationEOCTypes)
      {
        result += eocType + ",";
      }
      result += "}";
      return result;
    }

    /// <summary>
    /// Method helping sorting the EOC entities by their BoundingBox.Left increasing order.
    /// </summary>
    /// <param name="x">First entity.</param>
    /// <param name="y">Second entity.</param>
    /// <returns>Difference between the left positions of the first and the second entity.</returns>
    static int CompareEOCByBoundingBoxLeft(Agora.Model.ImageAnalysis.CEOC x, Agora.Model.ImageAnalysis.CEOC y)
    {
      // A negative result means x is to the left of y. Subtracting pixel coordinates stays well
      // within the int range.
      return x.BoundingBox.Left - y.BoundingBox.Left;
    }
    /// <summary>
    /// Method helping sorting the EOC entities by their BoundingBox.Top increasing order.
    /// </summary>
    /// <param name="x">First entity.</param>
    /// <param name="y">Second entity.</param>
    /// <returns>Difference between the top positions of the first and the second entity.</returns>
    static int CompareEOCByBoundingBoxTop(Agora.Model.ImageAnalysis.CEOC x, Agora.Model.ImageAnalysis.CEOC y)
    {
      return x.BoundingBox.Top - y.BoundingBox.Top;
    }

    /// <summary>
    /// Retrieves the original image and rename following the Alto format.
    /// </summary>
    private bool RetrieveAndRenameImage()
    {
      bool result = true;

      Trace.Assert(File.Exists(Utils.GLOBALDATA.CurrentImageFilename), "Cannot open file " + Utils.GLOBALDATA.CurrentImageFilename);
      _OriginalImageBasename = Path.GetFileName(Utils.GLOBALDATA.CurrentImageFilename);
      // The current image name must contain a dot, or LastIndexOf returns -1 and Substring throws.
      // For "scan.page.tif" the ID is "scan.page", because only the last extension is cut off.
      _OriginalImageID = _OriginalImageBasename.Substring(0, _OriginalImageBasename.LastIndexOf("."));

      // The image number is padded to five digits, so 42 gives "00042". Numbers above 99999 keep
      // all their digits. This ID names the copied image, the page, the XML file and the thumbnail
      // folders.
      _AltoImageID = String.Format(Utils.GLOBALDATA.IMAGE_FILE_ID, Agora.Model.Utils.GLOBALDATA.CurrentImageNum);
      _AltoImageBasename = _AltoImageID + ".jpg";

      _AltoImageFilename = Path.Combine(Utils.GLOBALDATA.ProjectDirectory, Path.Combine(Utils.GLOBALDATA.DIR_IMAGES, _AltoImageBasename));

      // File.Copy without the overwrite flag throws when the target exists, so an existing image
      // copy is deleted first. A failed delete or copy throws, and the export stops.
      if (File.Exists(_AltoImageFilename))
      {
        File.Delete(_AltoImageFilename);
        File.Copy(Utils.GLOBALDATA.CurrentImageFilename, _AltoImageFilename);
      }
      else
      {
        File.Copy(Utils.GLOBALDATA.CurrentImageFilename, _AltoImageFilename);
      }
      return result;
    }

    /// <summary>
    /// Creates the basics of the ALTO data structure.
    /// </summary>
    private bool CreateAltoStructure()
    {
      string FROMNAME = new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
      Trace.WriteLine("Creating ALTO structure...", FROMNAME);

      fileIdentifierType fileIdForSrcImage = new fileIdentifierType();
      // The path is relative to the "alto" folder where the XML is saved, and it points to the
      // sibling "images" folder that holds the copied image.
      fileIdForSrcImage.fileIdentifierLocation = "../images";
      Trace.WriteLine("Alto structure for " + _OriginalImageBasename + "(" + _AltoImageBasename + ")");

      _AltoData = new alto();
      _AltoData.Description = new AgoraAlto.altoDescription();
      _AltoData.Description.MeasurementUnit = AgoraAlto.altoDescriptionMeasurementUnit.pixel;
      _AltoData.Description.MeasurementUnitSpecified = true;
      _AltoData.Description.sourceImageInformation = new AgoraAlto.sourceImageInformationType();
      _AltoData.Description.sourceImageInformation.fileName = _AltoImageBasename;
      _AltoData.Description.sourceImageInformation.fileIdentifier = new AgoraAlto.fileIdentifierType[] { fileIdForSrcImage };
      // Slot 0 is kept for the image renaming step, so scenario step n is written as "OCR.n".
      _AltoData.Description.OCRProcessing = new AgoraAlto.altoDescriptionOCRProcessing[1 + Utils.GLOBALDATA.ScenarioSteps.Count];
      _AltoData.Description.OCRProcessing[0] = new AgoraAlto.altoDescriptionOCRProcessing();
      _AltoData.Description.OCRProcessing[0].ID = "OCR.0";
      _AltoData.Description.OCRProcessing[0].ocrProcessingStep = new AgoraAlto.processingStepType();
      _AltoData.Description.OCRProcessing[0].ocrProcessingStep.processingSoftware = new AgoraAlto.processingSoftwareType();
      _AltoData.Description.OCRProcessing[0].ocrProcessingStep.processingSoftware.softwareName = "AGORA";
      _AltoData.Description.OCRProcessing[0].ocrProcessingStep.processingSoftware.softwareVersion = "3.0";
      _AltoData.Description.OCRProcessing[0].ocrProcessingStep.processingStepDescription = new string[] { "RenameOriginalImage" };
      // The settings record the source and destination as "originalRelativePath,images\newName".
      _AltoData.Description.OCRProcessing[0].ocrProcessingStep.processingStepSettings = Path.Combine(Utils.GLOBALDATA.ImagesSubDirectory, _OriginalImageBasename) + "," + Path.Combine(Utils.GLOBALDATA.DIR_IMAGES, _AltoImageBasename);
      for (int i = 1; i < 1 + Utils.GLOBALDATA.ScenarioSteps.Count; i++)
      {
        _AltoData.Description.OCRProcessing[i] = new AgoraAlto.altoDescriptionOCRProcessing();
        _AltoData.Description.OCRProcessing[i].ID = "OCR." + i.ToString();
        _AltoData.Description.OCRProcessing[i].ocrProcessingStep = new AgoraAlto.processingStepType();
        _AltoData.Description.OCRProcessing[i].ocrProcessingStep.processingSoftware = new AgoraAlto.processingSoftwareType();
        _AltoData.Description.OCRProcessing[i].ocrProcessingStep.processingSoftware.softwareName = "AGORA";
        _AltoData.Description.OCRProcessing[i].ocrProcessingStep.processingSoftware.softwareVersion = "3.0";

        // Each scenario step must have the form "name:settings", or op[1] throws
        // IndexOutOfRangeException. For "Binarize:128" the description is "Binarize" and the
        // settings are "128". Any text after a second colon is dropped.
        string[] op = Agora.Model.Utils.GLOBALDATA.ScenarioSteps[i - 1].Split(':');
        _AltoData.Description.OCRProcessing[i].ocrProcessingStep.processingStepDescription = new string[] { op[0] };
        _AltoData.Description.OCRProcessing[i].ocrProcessingStep.processingStepSettings = op[1];
      }

      _AltoData.Styles = new AgoraAlto.altoStyles();

      // Style entries are created only for textblock, textline and string types, and the STYLEREFS
      // written below point to them. Word and illustration types get no style entry. A type name
      // listed twice produces two styles with the same ID.
      _AltoData.Styles.ParagraphStyle = new AgoraAlto.altoStylesParagraphStyle[_AltoTextblockEOCTypes.Count + _AltoTextlineEOCTypes.Count + _AltoStringEOCTypes.Count];
      int j = 0;
      foreach (var item in _AltoTextblockEOCTypes)
      {
        _AltoData.Styles.ParagraphStyle[j] = new AgoraAlto.altoStylesParagraphStyle();
        _AltoData.Styles.ParagraphStyle[j].ID = item;
        j++;
      }
      foreach (var item in _AltoTextlineEOCTypes)
      {
        _AltoData.Styles.ParagraphStyle[j] = new AgoraAlto.altoStylesParagraphStyle();
        _AltoData.Styles.ParagraphStyle[j].ID = item;
        j++;
      }
      foreach (var item in _AltoStringEOCTypes)
      {
        _AltoData.Styles.ParagraphStyle[j] = new AgoraAlto.altoStylesParagraphStyle();
        _AltoData.Styles.ParagraphStyle[j].ID = item;
        j++;
      }
      _AltoData.Layout = new AgoraAlto.altoLayout();
      _AltoData.Layout.Page = new AgoraAlto.altoLayoutPage[1];
      _AltoData.Layout.Page[0] = new AgoraAlto.altoLayoutPage();
      _AltoData.Layout.Page[0].ID = _AltoImageID;
      _AltoData.Layout.Page[0].PrintSpace = new AgoraAlto.PageSpaceType();
      _AltoData.Layout.Page[0].PrintSpace.HPOS = 0;
      _AltoData.Layout.Page[0].PrintSpace.VPOS = 0;
      _AltoData.Layout.Page[0].PrintSpace.WIDTH = 0;
      _AltoData.Layout.Page[0].PrintSpace.HEIGHT = 0;
      // Both arrays stay null unless matching elements are found, so XmlSerializer leaves out
      // empty TextBlock and Illustration elements.
      _AltoData.Layout.Page[0].PrintSpace.TextBlock = null;
      _AltoData.Layout.Page[0].PrintSpace.Illustration = null;
      Trace.WriteLine("Creating ALTO structure OK.", FROMNAME);
      return true;
    }

    /// <summary>
    /// Fills the ALTO structure using previously computed analysis.
    /// </summary>
    /// <param name="analysis">Result of the analysis containging the hierarchical tree of EOC.</param>
    private bool FillAltoStructure(Agora.Model.ImageAnalysis.CImageAnalysis analysis)
    {
      string FROMNAME = new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
      Trace.WriteLine("Filling alto structure...", FROMNAME);

      if (AltoGenerateThumbnails)
      {
        Trace.WriteLine("Thumbnails generation is ON : may be quite long...");
        // The counter restarts on each Apply, so the progress count covers one page only.
        _ThumbnailsCounter = 0;
      }

      //Alto needs to extract firstly all the textblocks
      List<Agora.Model.ImageAnalysis.CEOC> textblocks = new List<Model.ImageAnalysis.CEOC>();
      List<Agora.Model.ImageAnalysis.CEOC> images = new List<Model.ImageAnalysis.CEOC>();
      {
        Agora.Model.Utils.CBFS bfs = new Utils.CBFS();
        bfs.Start(analysis.Graph.GetRoot());
        Agora.Model.ImageAnalysis.CEOC eoc;
        while ((eoc = bfs.GetNext()) != null)
        {
          // The page size comes from the DOCUMENT element. If there are several, the last one met
          // in breadth-first order wins. If there is none, the page size stays unspecified.
          if (eoc.Eoctype == analysis.GetEOCTypeByName(Agora.Model.ImageAnalysis.CEOCType.EOCDocumentName))
          {
            _AltoData.Layout.Page[0].HEIGHTSpecified = true;
            _AltoData.Layout.Page[0].WIDTHSpecified = true;
            _AltoData.Layout.Page[0].HEIGHT = eoc.BoundingBox.Height;
            _AltoData.Layout.Page[0].WIDTH = eoc.BoundingBox.Width;
          }
          // The test uses else-if, so a type name listed as both textblock and illustration is
          // exported only as a textblock.
          if (_AltoTextblockEOCTypes.Contains(eoc.Eoctype.TypeName))
          {
            textblocks.Add(eoc);
          }
          else if (_AltoIllustrationEOCTypes.Contains(eoc.Eoctype.TypeName))
          {
            images.Add(eoc);
          }
        }
      }
      //Textblocks
      if (textblocks.Count > 0)
      {
        _AltoData.Layout.Page[0].PrintSpace.TextBlock = new AgoraAlto.TextBlockType[textblocks.Count];
        for (int i = 0; i < textblocks.Count; i++)
        {
          Trace.WriteLine("Processing textblock " + textblocks[i].Eoctype.TypeName + textblocks[i].BoundingBox.ToString());
          AgoraAlto.TextBlockType tb = new AgoraAlto.TextBlockType();
          // IDs are nested by appending indices. For page "00042", block 3 is "00042.3", its line
          // 1 is "00042.3.1", word 0 in that line is "00042.3.1.0", and string 2 in that word is
          // "00042.3.1.0.2".
          tb.ID = _AltoData.Layout.Page[0].ID + "." + i.ToString();
          tb.STYLEREFS = textblocks[i].Eoctype.TypeName;
          tb.HPOS = textblocks[i].BoundingBox.Left;
          tb.VPOS = textblocks[i].BoundingBox.Top;
          tb.WIDTH = textblocks[i].BoundingBox.Width;
          tb.HEIGHT = textblocks[i].BoundingBox.Height;

          //Generate thumbnail
          GenerateThumbnailText(tb.ID, textblocks[i].BoundingBox);

          //Update Alto Printspace
          Rectangle rectExtraction = new Rectangle((int)tb.HPOS, (int)tb.VPOS, (int)tb.WIDTH, (int)tb.HEIGHT);
          Rectangle rectFinal;
          // A PrintSpace of width 0 and height 0 means that no block has been added yet. A first
          // block of zero size therefore leaves it in that state, and the next block replaces it
          // instead of being united with it.
          if ((_AltoData.Layout.Page[0].PrintSpace.WIDTH == 0) && (_AltoData.Layout.Page[0].PrintSpace.HEIGHT == 0))
          {
            rectFinal = rectExtraction;
          }
          else
          {
            Rectangle rectPred = new Rectangle((int)_AltoData.Layout.Page[0].PrintSpace.HPOS, (int)_AltoData.Layout.Page[0].PrintSpace.VPOS, (int)_AltoData.Layout.Page[0].PrintSpace.WIDTH, (int)_AltoData.Layout.Page[0].PrintSpace.HEIGHT);
            // The PrintSpace grows to the union of all textblocks. For blocks (10,20,100,50) and
            // (200,10,30,40) the result is (10,10,220,60). Illustrations are not included.
            rectFinal = Rectangle.Union(rectExtraction, rectPred);
          }
          _AltoData.Layout.Page[0].PrintSpace.HPOS = rectFinal.Left;
          _AltoData.Layout.Page[0].PrintSpace.VPOS = rectFinal.Top;
          _AltoData.Layout.Page[0].PrintSpace.WIDTH = rectFinal.Width;
          _AltoData.Layout.Page[0].PrintSpace.HEIGHT = rectFinal.Height;

          //Textlines
          List<Agora.Model.ImageAnalysis.CEOC> textline = new List<Model.ImageAnalysis.CEOC>();
          foreach (var blockChild in textblocks[i].Childs)
          {
            if (_AltoTextlineEOCTypes.Contains(blockChild.Eoctype.TypeName))
            {
              textline.Add(blockChild);
            }
          }

          if (textline.Count > 0)
          {
            // Lines are ordered top to bottom and given IDs in that order. List.Sort is not
            // stable, so lines with the same Top may come out in any order.
            textline.Sort(CompareEOCByBoundingBoxTop);
            tb.TextLine = new TextBlockTypeTextLine[textline.Count];
            for (int j = 0; j < textline.Count; j++)
            {
              AgoraAlto.TextBlockTypeTextLine tl = new AgoraAlto.TextBlockTypeTextLine();
              tl.ID = tb.ID + "." + j.ToString();
              tl.STYLEREFS = textline[j].Eoctype.TypeName;
              tl.HPOS = textline[j].BoundingBox.Left;
              tl.VPOS = textline[j].BoundingBox.Top;
              tl.WIDTH = textline[j].BoundingBox.Width;
              tl.HEIGHT = textline[j].BoundingBox.Height;
              GenerateThumbnailText(tl.ID, textline[j].BoundingBox);

              //Words
              List<Agora.Model.ImageAnalysis.CEOC> words = new List<Model.ImageAnalysis.CEOC>();
              foreach (var lineChild in textline[j].Childs)
              {
                if (_AltoWordEOCTypes.Contains(lineChild.Eoctype.TypeName))
                {
                  words.Add(lineChild);
                }
              }
              if (words.Count > 0)
              {
                // Words and strings are ordered left to right, which also fixes the k and l
                // indices used in their IDs.
                words.Sort(CompareEOCByBoundingBoxLeft);
                // The strings of all words in a line are flattened into a single tl.String array.
                // Words get an ID and a thumbnail but produce no element of their own in the XML.
                List<AgoraAlto.StringType> strings = new List<AgoraAlto.StringType>();
                for (int k = 0; k < words.Count; k++)
                {
                  string IDWord = tl.ID + "." + k.ToString();
                  GenerateThumbnailText(IDWord, words[k].BoundingBox);

                  List<Agora.Model.ImageAnalysis.CEOC> tmpStrings = new List<Model.ImageAnalysis.CEOC>();
                  foreach (var wordChild in words[k].Childs)
                  {
                    if (_AltoStringEOCTypes.Contains(wordChild.Eoctype.TypeName))
                    {
                      tmpStrings.Add(wordChild);
                    }
                  }
                  if (tmpStrings.Count > 0)
                  {
                    tmpStrings.Sort(CompareEOCByBoundingBoxLeft);
                    for (int l = 0; l < tmpStrings.Count; l++)
                    {
                      AgoraAlto.StringType str = new AgoraAlto.StringType();
                      str.ID = IDWord + "." + l.ToString();
                      str.STYLEREFS = tmpStrings[l].Eoctype.TypeName;
                      // ALTO requires a CONTENT attribute on String, and every string is written
                      // with "*".
                      str.CONTENT = "*";
                      str.HPOS = tmpStrings[l].BoundingBox.Left;
                      str.VPOS = tmpStrings[l].BoundingBox.Top;
                      str.WIDTH = tmpStrings[l].BoundingBox.Width;
                      str.HEIGHT = tmpStrings[l].BoundingBox.Height;
                      // XmlSerializer writes these optional float attributes only when their
                      // Specified flag is true.
                      str.HPOSSpecified = true;
                      str.VPOSSpecified = true;
                      str.HEIGHTSpecified = true;
                      str.WIDTHSpecified = true;
                      GenerateThumbnailText(str.ID, tmpStrings[l].BoundingBox);
                      strings.Add(str);
                    }
                  }
                }
                if (strings.Count > 0)
                {
                  tl.String = strings.ToArray();
                }
              }
              tb.TextLine[j] = tl;
            }
          }
          _AltoData.Layout.Page[0].PrintSpace.TextBlock[i] = tb;
        }
      }

      //Images
      if (images.Count > 0)
      {
        _AltoData.Layout.Page[0].PrintSpace.Illustration = new AgoraAlto.IllustrationType[images.Count];
        for (int i = 0; i < images.Count; i++)
        {
          Trace.WriteLine("Processing illustration " + images[i].Eoctype.TypeName + images[i].BoundingBox.ToString());

          AgoraAlto.IllustrationType img = new AgoraAlto.IllustrationType();
          // Illustrations use the same "page.index" pattern as textblocks, numbered after them, so
          // no ID repeats across the two kinds. Their thumbnails go to a separate folder.
          img.ID = _AltoData.Layout.Page[0].ID + "." + (textblocks.Count + i).ToString();
          img.STYLEREFS = images[i].Eoctype.TypeName;
          img.HPOS = images[i].BoundingBox.Left;
          img.VPOS = images[i].BoundingBox.Top;
          img.WIDTH = images[i].BoundingBox.Width;
          img.HEIGHT = images[i].BoundingBox.Height;

          GenerateThumbnailIllustration(img.ID, images[i].BoundingBox);
          _AltoData.Layout.Page[0].PrintSpace.Illustration[i] = img;
        }
      }
      Trace.WriteLine("Filling alto structure OK.", FROMNAME);
      return true;
    }

    /// <summary>
    /// Saves the ALTO structure in a file.
    /// </summary>
    private bool SaveAltoStructure()
    {
      string FROMNAME = new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
      Trace.WriteLine("Saving ALTO structure...", FROMNAME);

      string altoxmlFilename = _AltoImageID + ".xml";
      string altoxmlFilenameTotal = Path.Combine(Utils.GLOBALDATA.ProjectDirectory, Path.Combine(Utils.GLOBALDATA.DIR_ALTO, altoxmlFilename));

      Trace.WriteLine("Creating ALTO file " + altoxmlFilenameTotal + "...");

      if (File.Exists(altoxmlFilenameTotal))
      {
        Trace.WriteLine("Backuping file " + altoxmlFilenameTotal + "... ");
        // The backup overwrites any earlier .bak, so only the most recent previous XML is kept.
        File.Copy(altoxmlFilenameTotal, altoxmlFilenameTotal + ".bak", true);
        Trace.WriteLine("Backuping OK.");
      }
      XmlSerializer x = new XmlSerializer(typeof(alto));
      // le fichier dans lequel on va ecrire
      using (StreamWriter s = new StreamWriter(altoxmlFilenameTotal))
      {
        // ecriture proprement dite
        x.Serialize(s, _AltoData);
      }
      Trace.WriteLine("Saving ALTO structure OK.", FROMNAME);
      return true;
    }

    /// <summary>
    /// Method generating a thumbnail from a specific rectangle
    /// </summary>
    /// <param name="dstFilename">Destination filename.</param>
    /// <param name="rect">Rectangle to extract.</param>
    private void _GenerateThumbnail(string dstFilename, Rectangle rect)
    {
      string sourceFilename = Path.Combine(Path.Combine(Utils.GLOBALDATA.ProjectDirectory, Utils.GLOBALDATA.DIR_IMAGES), _AltoData.Description.sourceImageInformation.fileName);

      // The decoded source image is cached across calls and reloaded only when the source path
      // changes. One page therefore decodes the image once, however many thumbnails it produces;
      // the previous copy and the bitmap read from the file are released.
      if (sourceFilename != _SrcImageFilename)
      {
        _SrcImageFilename = new string(sourceFilename.ToCharArray());
        if (_SrcImage != null) _SrcImage.Dispose();
        using (Bitmap file = new Bitmap(_SrcImageFilename))
          // The copy in 32-bit ARGB gives every crop the same pixel layout, whatever format the
          // file was stored in.
          _SrcImage = file.Clone(new Rectangle(0, 0, file.Width, file.Height), PixelFormat.Format32bppArgb);
      }

      Agora.Model.Utils.FastBitmap originalBmp = new Utils.FastBitmap(_SrcImage);
      originalBmp.LockImage();
      // The rectangle comes straight from the bounding box and is expected to lie inside the
      // image.
      Bitmap cropped = originalBmp.Clone(rect.X, rect.Y, rect.Width, rect.Height);
      originalBmp.UnlockImage();
      cropped.Save(dstFilename, ImageFormat.Png);
      cropped.Dispose();
    }

    /// <summary>
    /// Method saving an image in JPEG format.
    /// </summary>
    /// <param name="path">Destination filename.</param>
    /// <param name="img">Image to save as a Bitmap</param>
    /// <param name="quality">Level of compression 90 = low... 10=high</param>
    private void saveJpeg(string path, Bitmap img, long quality)
    {
      // Encoder parameter for image quality
      System.Drawing.Imaging.EncoderParameter qualityParam =
          new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
      System.Drawing.Imaging.ImageCodecInfo jpegCodec = this.getEncoderInfo("image/jpeg");

      // If no JPEG encoder is installed, nothing is saved and no error is raised.
      if (jpegCodec == null)
        return;

      System.Drawing.Imaging.EncoderParameters encoderParams = new System.Drawing.Imaging.EncoderParameters(1);
      encoderParams.Param[0] = qualityParam;
      img.Save(path, jpegCodec, encoderParams);

    }

    /// <summary>
    /// Find ImageCodecInfo object of specified Mime type in 
    /// the collection of installed Image Encoders
    /// </summary>
    /// <param name="mimeType">The type of a mime.</param>
    System.Drawing.Imaging.ImageCodecInfo getEncoderInfo(string mimeType)
    {
      // Get image codec for all image formats
      System.Drawing.Imaging.ImageCodecInfo[] codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();

      // Find the correct image codec
      for (int i = 0; i < codecs.Length; i++)
        if (codecs[i].MimeType == mimeType)
          return codecs[i];
      // Null means no installed encoder matches the MIME type exactly.
      return null;
    }

    /// <summary>
    /// Generates a thumbnail for a sentence, textline, word or a string.
    /// </summary>
    /// <param name="ID">ID in the Alto format. Suffix will be generated depending on the type.</param>
    /// <param name="rect">Extraction Boundingbox of the element</param>
    private void GenerateThumbnailText(string ID, Rectangle rect)
    {
      // Text thumbnails are made only when the option is on, and only then does the counter
      // advance.
      if (!AltoGenerateThumbnails)
        return;

      _ThumbnailsCounter++;
      // Progress is traced once every 100 text thumbnails, for example at 100, 200 and 300.
      if ((_ThumbnailsCounter % 100) == 0)
        Trace.WriteLine(_ThumbnailsCounter);

      // The first segment of the ID is the page ID, so each page gets its own thumbnail folder.
      string CollectionDirectory = ID.Split('.')[0];
      // The backslash separator ties this path to Windows.
      string CollectionDirectoryTotal = Path.Combine(Path.Combine(Utils.GLOBALDATA.ProjectDirectory, Utils.GLOBALDATA.DIR_ALTO_IMAGES_TEXT), CollectionDirectory);
      if (!Directory.Exists(CollectionDirectoryTotal))
      {
        Directory.CreateDirectory(CollectionDirectoryTotal);
      }
      string dstFilename = Path.Combine(CollectionDirectoryTotal, ID + ".png");
      _GenerateThumbnail(dstFilename, rect);
    }

    private void GenerateThumbnailIllustration(string ID, Rectangle rect)
    {
      if (!AltoGenerateThumbnails)
        return;

      string CollectionDirectory = ID.Split('.')[0];
      string CollectionDirectoryTotal = Path.Combine(Path.Combine(Utils.GLOBALDATA.ProjectDirectory, Utils.GLOBALDATA.DIR_ALTO_IMAGES_ILLUSTRATION), CollectionDirectory);
      if (!Directory.Exists(CollectionDirectoryTotal))
      {
        Directory.CreateDirectory(CollectionDirectoryTotal);
      }
      string dstFilename = Path.Combine(CollectionDirectoryTotal, ID + ".png");
      _GenerateThumbnail(dstFilename, rect);
    }

  }
}

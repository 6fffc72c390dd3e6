/*
 * Splits the connected components under a parent element type into a hierarchy of labelled
 * elements: noise, accents, characters, characters with accent, images, words, left and right
 * words, lines and blocks. CTextSegmentation is a step operator whose only state is its
 * thresholds. Apply creates every output label, then chains classification, fusion, insertion,
 * intersection, deletion and feature-setting operators, each built with thresholds from the
 * properties and applied at once. Feature index 0 takes the width and X thresholds and index 1 the
 * height and Y ones, and index 2 takes the range-map bounds, so the analysis needs at least three
 * dimensions.
 */
using System;

namespace Agora.Model.OperatorLevel3 {
 // Sequence to compute the text content.
 public class CTextSegmentation : Project.CStepOperator {
  /// <summary>
  /// Label suffixes. Apply prefixes each one with EOCTypeNewEOCPrefix before use. TMPLINE and
  /// TMPBLOCK hold intermediate groupings, and the TMPLINE elements under the parent are deleted
  /// again before the method returns.
  /// </summary>
  private const String LABEL_NOISE = "NOISE";
  private const String LABEL_ACCENT = "ACCENT";
  private const String LABEL_CHAR = "CHAR";
  private const String LABEL_CHAR_AD = "CHAR_AD";
  private const String LABEL_IMAGE = "IMAGE";
  private const String LABEL_WORD = "WORD";
  private const String LABEL_LWORD = "LEFTWORD";
  private const String LABEL_RWORD = "RIGHTWORD";
  private const String LABEL_TMPLINE = "TMPLINE";
  private const String LABEL_LINE = "LINE";
  private const String LABEL_TMPBLOCK = "TMPBLOCK";
  private const String LABEL_BLOCK = "BLOCK";

  /// <summary>
  /// Element type whose children are segmented; every label created here is attached beneath it.
  /// </summary>
  public String EOCTypeParent { get; set; }
  /// <summary>
  /// Element type of the components that are classified by size and position into noise, accent,
  /// char, char-with-accent and image.
  /// </summary>
  public String EOCTypeCC { get; set; }
  /// <summary>
  /// Prepended to every new label, so two instances with different prefixes write to separate
  /// labels; for example a prefix "P1_" gives "P1_CHAR".
  /// </summary>
  public String EOCTypeNewEOCPrefix { get; set; }
  public Double NoiseWidthMax { get; set; }
  public Double NoiseHeightMax { get; set; }
  public Double AccentWidthMax { get; set; }
  public Double AccentHeightMax { get; set; }
  public Double CharWidthMax { get; set; }
  public Double CharHeightMax { get; set; }
  public Double CharADWidthMax { get; set; }
  public Double CharADHeightMax { get; set; }
  /// <summary>
  /// Largest signed gap on Y between a character's a-bound and an accent's b-bound for the two to
  /// be paired into a char-with-accent.
  /// </summary>
  public Double CharAccentYSpacingMax { get; set; }
  /// <summary>
  /// Largest unsigned gap on X between a character's a-bound and its neighbour's b-bound for both
  /// to fuse into one word.
  /// </summary>
  public Double WordCharSpacingXMax { get; set; }
  /// <summary>
  /// Written to the index-2 a-bound of the match used to sort words into left and right words.
  /// </summary>
  public Double WordLeftRangemapXMax { get; set; }
  public Double WordRightRangemapXMin { get; set; }
  /// <summary>
  /// Largest unsigned gap on Y between consecutive lines for them to join the same block.
  /// </summary>
  public Double BlockLineSpacingYMax { get; set; }
  /// <summary>
  /// Used in three places: as the extra span added to line fusion, as the gap for inserting left
  /// and right words into a line, and as the X-alignment tolerance when lines form blocks.
  /// </summary>
  public Double DocumentBlockSpacingXMin { get; set; }

  /// <summary>
  /// The three type strings start empty so Clone and ToString never meet null; every threshold is
  /// left at 0.0.
  /// </summary>
  public CTextSegmentation() {
   EOCTypeParent = String.Empty;
   EOCTypeCC = String.Empty;
   EOCTypeNewEOCPrefix = String.Empty;
  }
  public CTextSegmentation(String eocTypeParent, String eocTypeCC, String eocTypeNewEOCPrefix, Double noiseWidthMax, Double noiseHeightMax, Double accentWidthMax, Double accentHeightMax, Double charWidthMax,
   Double charHeightMax, Double charADWidthMax, Double charADHeightMax, Double charAccentYSpacingMax, Double wordCharSpacingXMax, Double wordLeftRangemapXMax, Double wordRightRangemapXMin,
   Double blockLineSpacingYMax, Double documentBlockSpacingXMin) {
   // String.Copy throws ArgumentNullException on a null argument, so all three type strings must
   // be non-null.
   EOCTypeParent = String.Copy(eocTypeParent);
   EOCTypeCC = String.Copy(eocTypeCC);
   EOCTypeNewEOCPrefix = String.Copy(eocTypeNewEOCPrefix);
   NoiseWidthMax = noiseWidthMax;
   NoiseHeightMax = noiseHeightMax;
   AccentWidthMax = accentWidthMax;
   AccentHeightMax = accentHeightMax;
   CharWidthMax = charWidthMax;
   CharHeightMax = charHeightMax;
   CharADWidthMax = charADWidthMax;
   CharADHeightMax = charADHeightMax;
   CharAccentYSpacingMax = charAccentYSpacingMax;
   WordCharSpacingXMax = wordCharSpacingXMax;
   WordLeftRangemapXMax = wordLeftRangemapXMax;
   WordRightRangemapXMin = wordRightRangemapXMin;
   BlockLineSpacingYMax = blockLineSpacingYMax;
   DocumentBlockSpacingXMin = documentBlockSpacingXMin;
  }

  /// <summary>
  /// Passes all seventeen settings through the full constructor. A new property must be added here,
  /// to that constructor and to ToString, or clones and logs will silently lose it.
  /// </summary>
  public override Agora.Model.Project.CStepOperator Clone() {
   return new CTextSegmentation(EOCTypeParent, EOCTypeCC, EOCTypeNewEOCPrefix, NoiseWidthMax, NoiseHeightMax, AccentWidthMax, AccentHeightMax, CharWidthMax,
    CharHeightMax, CharADWidthMax, CharADHeightMax, CharAccentYSpacingMax, WordCharSpacingXMax, WordLeftRangemapXMax, WordRightRangemapXMin,
    BlockLineSpacingYMax, DocumentBlockSpacingXMin);
  }

  /// <summary>
  /// Runs the whole pipeline in a fixed order, because every stage reads labels that the stages
  /// before it filled. The results of the inner Apply calls are discarded, so this method returns
  /// true whatever they produced.
  /// </summary>
  public override bool Apply(Agora.Model.ImageAnalysis.CImageAnalysis analysis) {
   // HEADER
   String methodName = new System.Diagnostics.StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
   Boolean res = true;
   System.Diagnostics.Trace.WriteLine("Segmentation...", methodName);

   // Sizes every features array, comparator and mode array built below. The stages index up to 2,
   // so fewer than three dimensions throws IndexOutOfRangeException.
   int dimCount = analysis.GetDimensions().Length;

   // LABELS DECLARATION
   String labelAccent = EOCTypeNewEOCPrefix + LABEL_ACCENT;
   String labelBlock = EOCTypeNewEOCPrefix + LABEL_BLOCK;
   String labelChar = EOCTypeNewEOCPrefix + LABEL_CHAR;
   String labelCharAD = EOCTypeNewEOCPrefix + LABEL_CHAR_AD;
   String labelImage = EOCTypeNewEOCPrefix + LABEL_IMAGE;
   String labelLine = EOCTypeNewEOCPrefix + LABEL_LINE;
   String labelLWord = EOCTypeNewEOCPrefix + LABEL_LWORD;
   String labelNoise = EOCTypeNewEOCPrefix + LABEL_NOISE;
   String labelRWord = EOCTypeNewEOCPrefix + LABEL_RWORD;
   String labelTmpBlock = EOCTypeNewEOCPrefix + LABEL_TMPBLOCK;
   String labelTmpLine = EOCTypeNewEOCPrefix + LABEL_TMPLINE;
   String labelWord = EOCTypeNewEOCPrefix + LABEL_WORD;

   // Each label is created up front, before any operator writes elements under it.
   OperatorMisc.CCreateLabel createLabelOp = new OperatorMisc.CCreateLabel(labelAccent);
   createLabelOp.Apply(analysis);
   createLabelOp = new OperatorMisc.CCreateLabel(labelBlock);
   createLabelOp.Apply(analysis);
   createLabelOp = new OperatorMisc.CCreateLabel(labelTmpBlock);
   createLabelOp.Apply(analysis);
   createLabelOp = new OperatorMisc.CCreateLabel(labelChar);
   createLabelOp.Apply(analysis);
   createLabelOp = new OperatorMisc.CCreateLabel(labelCharAD);
   createLabelOp.Apply(analysis);
   createLabelOp = new OperatorMisc.CCreateLabel(labelImage);
   createLabelOp.Apply(analysis);
   createLabelOp = new OperatorMisc.CCreateLabel(labelTmpLine);
   createLabelOp.Apply(analysis);
   createLabelOp = new OperatorMisc.CCreateLabel(labelLine);
   createLabelOp.Apply(analysis);
   createLabelOp = new OperatorMisc.CCreateLabel(labelLWord);
   createLabelOp.Apply(analysis);
   createLabelOp = new OperatorMisc.CCreateLabel(labelNoise);
   createLabelOp.Apply(analysis);
   createLabelOp = new OperatorMisc.CCreateLabel(labelRWord);
   createLabelOp.Apply(analysis);
   createLabelOp = new OperatorMisc.CCreateLabel(labelWord);
   createLabelOp.Apply(analysis);

   // IMAGE DIV
   ImageAnalysis.CFeatures match = new ImageAnalysis.CFeatures(dimCount);
   double[][] extPattern = new double[1][];
   extPattern[0] = new double[dimCount];
   extPattern[0][0] = 1;
   extPattern[0][1] = 1;

   Agora.Model.OperatorLevel0.Pairing.CFeaturesComparator comparators = new OperatorLevel0.Pairing.CFeaturesComparator(dimCount);
   comparators.Comparators[0].a0a1.MaxDistance = Double.NegativeInfinity; // Avoid NaN in computations
   comparators.Comparators[0].a0a1.SignedDistance = true;
   comparators.Comparators[0].b0b1.MaxDistance = Double.PositiveInfinity; // Avoid NaN in computations
   comparators.Comparators[0].b0b1.SignedDistance = true;
   comparators.Comparators[1].a0a1.MaxDistance = Double.NegativeInfinity; // Avoid NaN in computations
   comparators.Comparators[1].a0a1.SignedDistance = true;
   comparators.Comparators[1].b0b1.MaxDistance = Double.PositiveInfinity; // Avoid NaN in computations
   comparators.Comparators[1].b0b1.SignedDistance = true;

   // The shared match is changed before each classification, and each operator is applied straight
   // after it is built. Each pass therefore uses the bounds set just above it, in the order noise,
   // accent, char and char-with-accent.
   match.b[0] = NoiseWidthMax;
   match.b[1] = NoiseHeightMax;
   OperatorLevel2.CClassifyByFeatures classifyByFeaturesOp = new OperatorLevel2.CClassifyByFeatures(EOCTypeParent, EOCTypeCC, labelNoise, match, extPattern, comparators, OperatorLevel2.CClassifyByFeatures.ClassificationType.ClassifyBySize, false);
   classifyByFeaturesOp.Apply(analysis);
   OperatorLevel1.CDelete delOp = new OperatorLevel1.CDelete(EOCTypeParent, labelNoise, true);

   match.b[0] = AccentWidthMax;
   match.b[1] = AccentHeightMax;
   classifyByFeaturesOp = new OperatorLevel2.CClassifyByFeatures(EOCTypeParent, EOCTypeCC, labelAccent, match, extPattern, comparators, OperatorLevel2.CClassifyByFeatures.ClassificationType.ClassifyBySize, false);
   classifyByFeaturesOp.Apply(analysis);
   match.b[0] = CharWidthMax;
   match.b[1] = CharHeightMax;
   classifyByFeaturesOp = new OperatorLevel2.CClassifyByFeatures(EOCTypeParent, EOCTypeCC, labelChar, match, extPattern, comparators, OperatorLevel2.CClassifyByFeatures.ClassificationType.ClassifyBySize, false);
   classifyByFeaturesOp.Apply(analysis);
   match.b[0] = CharADWidthMax;
   match.b[1] = CharADHeightMax;
   classifyByFeaturesOp = new OperatorLevel2.CClassifyByFeatures(EOCTypeParent, EOCTypeCC, labelCharAD, match, extPattern, comparators, OperatorLevel2.CClassifyByFeatures.ClassificationType.ClassifyBySize, false);
   classifyByFeaturesOp.Apply(analysis);

   // Fresh default match and comparators, with classification by position rather than by size,
   // assign components to the image label.
   match = new ImageAnalysis.CFeatures(dimCount);
   comparators = new OperatorLevel0.Pairing.CFeaturesComparator(dimCount);
   classifyByFeaturesOp = new OperatorLevel2.CClassifyByFeatures(EOCTypeParent, EOCTypeCC, labelImage, match, extPattern, comparators,
    OperatorLevel2.CClassifyByFeatures.ClassificationType.ClassifyByPosition, false);
   classifyByFeaturesOp.Apply(analysis);

   // Mode AverageAll on feature 0 for both bounds is applied to every accent under the parent.
   ImageAnalysis.CFeatureMode[] sfm = ImageAnalysis.CFeatureMode.BuildArray(dimCount);
   sfm[0].aMode = ImageAnalysis.CFeatureMode.SetFeatureMode.AverageAll;
   sfm[0].bMode = ImageAnalysis.CFeatureMode.SetFeatureMode.AverageAll;
   OperatorLevel1.CSetFeatures setFeatures = new OperatorLevel1.CSetFeatures(EOCTypeParent, labelAccent, sfm);
   setFeatures.Apply(analysis);

   // IMAGE CHARADS
   extPattern = new double[1][];
   extPattern[0] = new double[dimCount];
   OperatorLevel0.Pairing.CFeaturesComparator[][] featuresComparatorMatrix = OperatorLevel0.Pairing.CFeaturesComparator.BuildMatrix(2, dimCount);
   featuresComparatorMatrix[0][1].Comparators[0].a0a1.MaxDistance = Double.NegativeInfinity; // Avoid NaN in computations
   featuresComparatorMatrix[0][1].Comparators[0].a0a1.SignedDistance = true;
   featuresComparatorMatrix[0][1].Comparators[0].b0b1.MaxDistance = Double.PositiveInfinity; // Avoid NaN in computations
   featuresComparatorMatrix[0][1].Comparators[0].b0b1.SignedDistance = true;
   featuresComparatorMatrix[0][1].Comparators[1].a0b1.MaxDistance = CharAccentYSpacingMax;
   featuresComparatorMatrix[0][1].Comparators[1].a0b1.SignedDistance = true;
   var featuresPairingEvaluator = new OperatorLevel0.Pairing.CPairingEvaluator(false, false, false, extPattern, null, featuresComparatorMatrix);
   OperatorLevel1.CInsert insertOp = new OperatorLevel1.CInsert(EOCTypeParent, new String[2] { labelChar, labelAccent }, labelCharAD, ImageAnalysis.CFeatures.BuildArray(2, dimCount),
    featuresPairingEvaluator, null, ImageAnalysis.CFeatureMode.BuildArray(dimCount), false);
   insertOp.Apply(analysis);
   delOp = new OperatorLevel1.CDelete(EOCTypeParent, labelAccent, true);

   // Characters fuse into temporary lines when their a-bounds on Y differ by at most
   // CharHeightMax. For example, with CharHeightMax 20 the a-bounds 100 and 115 fuse, while 100
   // and 125 do not.
   comparators = new OperatorLevel0.Pairing.CFeaturesComparator(dimCount);
   comparators.Comparators[1].a0a1.MaxDistance = CharHeightMax; // Chars all have the same size, so can use a unique threshold
   comparators.Comparators[1].a0a1.SignedDistance = false;
   sfm = ImageAnalysis.CFeatureMode.BuildArray(dimCount);
   sfm[1].aMode = ImageAnalysis.CFeatureMode.SetFeatureMode.AverageAll;
   sfm[1].bMode = ImageAnalysis.CFeatureMode.SetFeatureMode.AverageAll;
   OperatorLevel2.CFusion fus = new OperatorLevel2.CFusion(EOCTypeParent, labelChar, labelTmpLine, comparators, null, sfm);
   fus.Apply(analysis);
   // Mode Average on Y for both bounds is applied to the temporary lines just built.
   sfm = ImageAnalysis.CFeatureMode.BuildArray(dimCount);
   sfm[1].aMode = ImageAnalysis.CFeatureMode.SetFeatureMode.Average;
   sfm[1].bMode = ImageAnalysis.CFeatureMode.SetFeatureMode.Average;
   setFeatures = new OperatorLevel1.CSetFeatures(EOCTypeParent, labelTmpLine, sfm);
   setFeatures.Apply(analysis);
   // Chars-with-accent join a temporary line when their b-bounds on Y lie within CharHeightMax.
   // The trailing true flag is passed here and in the next insertion, while the other insertions
   // pass false.
   featuresComparatorMatrix = OperatorLevel0.Pairing.CFeaturesComparator.BuildMatrix(2, dimCount);
   featuresComparatorMatrix[0][1].Comparators[1].b0b1.MaxDistance = CharHeightMax; // Chars all have the same size, so can use a unique threshold
   featuresComparatorMatrix[0][1].Comparators[1].b0b1.SignedDistance = false;
   featuresPairingEvaluator = new OperatorLevel0.Pairing.CPairingEvaluator(false, false, false, null, null, featuresComparatorMatrix);
   insertOp = new OperatorLevel1.CInsert(EOCTypeParent, new String[2] { labelTmpLine, labelCharAD }, labelTmpLine, ImageAnalysis.CFeatures.BuildArray(2, dimCount),
    featuresPairingEvaluator, null, sfm, true);
   insertOp.Apply(analysis);
   // Removes TMPLINE elements nested inside other TMPLINE elements; delOp is applied twice more
   // below with the same settings after later merges.
   delOp = new OperatorLevel1.CDelete(labelTmpLine, labelTmpLine, false);
   delOp.Apply(analysis);

   // Comparator 1 is replaced with a new instance, so the b0b1 threshold set above no longer
   // applies. This second insertion tests a-bounds on Y only.
   featuresComparatorMatrix[0][1].Comparators[1] = new OperatorLevel0.Pairing.CFeatureMatrixComparator();
   featuresComparatorMatrix[0][1].Comparators[1].a0a1.MaxDistance = CharHeightMax; // Chars all have the same size, so can use a unique threshold
   featuresComparatorMatrix[0][1].Comparators[1].a0a1.SignedDistance = false;
   featuresPairingEvaluator = new OperatorLevel0.Pairing.CPairingEvaluator(false, false, false, null, null, featuresComparatorMatrix);
   sfm = ImageAnalysis.CFeatureMode.BuildArray(dimCount);
   sfm[1].aMode = ImageAnalysis.CFeatureMode.SetFeatureMode.Average;
   sfm[1].bMode = ImageAnalysis.CFeatureMode.SetFeatureMode.Average;
   insertOp = new OperatorLevel1.CInsert(EOCTypeParent, new String[2] { labelTmpLine, labelCharAD }, labelTmpLine, ImageAnalysis.CFeatures.BuildArray(2, dimCount),
    featuresPairingEvaluator, null, sfm, true);
   insertOp.Apply(analysis);
   delOp.Apply(analysis);

   // The intersection pairs temporary lines with each other over features 0 and 1, using the
   // Average modes still held in sfm. The nested duplicates are then removed again.
   extPattern = new double[1][];
   extPattern[0] = new double[dimCount];
   extPattern[0][0] = 1;
   extPattern[0][1] = 1;
   OperatorLevel2.CIntersect intersect = new OperatorLevel2.CIntersect(EOCTypeParent, new String[2] { labelTmpLine, labelTmpLine }, labelTmpLine, extPattern, null, sfm);
   intersect.Apply(analysis);
   delOp.Apply(analysis);

   // Search for 2-char line and special 1-char lines
   comparators = new OperatorLevel0.Pairing.CFeaturesComparator(dimCount);
   comparators.Comparators[1].a0a1.MaxDistance = CharHeightMax; // Chars all have the same size, so can use a unique threshold
   comparators.Comparators[1].a0a1.SignedDistance = false;
   comparators.Comparators[1].b0b1.MaxDistance = CharHeightMax; // Chars all have the same size, so can use a unique threshold
   comparators.Comparators[1].b0b1.SignedDistance = false;
   sfm = ImageAnalysis.CFeatureMode.BuildArray(dimCount);
   sfm[1].aMode = ImageAnalysis.CFeatureMode.SetFeatureMode.Average;
   sfm[1].bMode = ImageAnalysis.CFeatureMode.SetFeatureMode.Average;
   fus = new OperatorLevel2.CFusion(EOCTypeParent, labelCharAD, labelTmpLine, comparators, null, sfm);
   fus.Apply(analysis);

   // Asign a line to each char in each line
   match = new ImageAnalysis.CFeatures(dimCount);
   comparators = new OperatorLevel0.Pairing.CFeaturesComparator(dimCount);
   classifyByFeaturesOp = new OperatorLevel2.CClassifyByFeatures(labelTmpLine, labelCharAD, labelChar, match, extPattern, comparators, OperatorLevel2.CClassifyByFeatures.ClassificationType.ClassifyByPosition, false);
   classifyByFeaturesOp.Apply(analysis);

   // IMAGE WORD
   // Fusion of chars of same line doing words
   comparators = new OperatorLevel0.Pairing.CFeaturesComparator(dimCount);
   comparators.Comparators[0].a0b1.MaxDistance = WordCharSpacingXMax;
   comparators.Comparators[0].a0b1.SignedDistance = false;
   sfm = ImageAnalysis.CFeatureMode.BuildArray(dimCount);
   fus = new OperatorLevel2.CFusion(labelTmpLine, labelChar, labelWord, comparators, null, sfm);
   fus.Apply(analysis);
   // Default modes set word features from their characters. Overlapping words in the same
   // temporary line are then intersected, and nested words are deleted.
   sfm = ImageAnalysis.CFeatureMode.BuildArray(dimCount);
   setFeatures = new OperatorLevel1.CSetFeatures(labelWord, labelChar, sfm);
   setFeatures.Apply(analysis);
   extPattern = new double[1][];
   extPattern[0] = new double[dimCount];
   extPattern[0][0] = 1.0;
   extPattern[0][1] = 1.0;
   intersect = new OperatorLevel2.CIntersect(labelTmpLine, new String[2] { labelWord, labelWord }, labelWord, extPattern, null, sfm);
   intersect.Apply(analysis);
   delOp = new OperatorLevel1.CDelete(labelWord, labelWord, false);
   delOp.Apply(analysis);

   // Left
   match = new ImageAnalysis.CFeatures(dimCount);
   match.a[2] = WordLeftRangemapXMax;
   match.b[2] = WordRightRangemapXMin;
   extPattern = new double[1][];
   extPattern[0] = new double[dimCount];
   extPattern[0][2] = 1.0;
   comparators = new OperatorLevel0.Pairing.CFeaturesComparator(dimCount);
   // With positive infinity on the signed a0a1 distance, only the a-bound test on feature 2
   // applies, and the words that pass get the left-word label.
   comparators.Comparators[2].a0a1.MaxDistance = Double.PositiveInfinity; // Avoid NaN in computations
   comparators.Comparators[2].a0a1.SignedDistance = true;
   classifyByFeaturesOp = new OperatorLevel2.CClassifyByFeatures(labelTmpLine, labelWord, labelLWord, match, extPattern, comparators, OperatorLevel2.CClassifyByFeatures.ClassificationType.ClassifyByPosition, false);
   classifyByFeaturesOp.Apply(analysis);

   // Right
   comparators = new OperatorLevel0.Pairing.CFeaturesComparator(dimCount);
   comparators.Comparators[2].b0b1.MaxDistance = Double.NegativeInfinity; // Avoid NaN in computations
   comparators.Comparators[2].b0b1.SignedDistance = true;
   classifyByFeaturesOp = new OperatorLevel2.CClassifyByFeatures(labelTmpLine, labelWord, labelRWord, match, extPattern, comparators, OperatorLevel2.CClassifyByFeatures.ClassificationType.ClassifyByPosition, false);
   classifyByFeaturesOp.Apply(analysis);

   // IMAGE LINE
   // Fusion of LWords and RWords doing lines
   comparators = new OperatorLevel0.Pairing.CFeaturesComparator(dimCount);
   // For example, a WordCharSpacingXMax of 10 and a DocumentBlockSpacingXMin of 30 let words fuse
   // across an X gap of up to 50.
   comparators.Comparators[0].b0a1.MaxDistance = 2.0 * WordCharSpacingXMax + DocumentBlockSpacingXMin; // Line fusion can have longer spacings
   comparators.Comparators[0].b0a1.SignedDistance = false;
   sfm = ImageAnalysis.CFeatureMode.BuildArray(dimCount);
   fus = new OperatorLevel2.CFusion(labelTmpLine, labelWord, labelLine, comparators, null, sfm);
   fus.Apply(analysis);
   // Left words are inserted into lines first and right words second, each accepted within
   // DocumentBlockSpacingXMin of the line's edge. Nested lines are deleted afterwards.
   featuresComparatorMatrix = OperatorLevel0.Pairing.CFeaturesComparator.BuildMatrix(2, dimCount);
   featuresComparatorMatrix[0][1].Comparators[0].b0a1.MaxDistance = DocumentBlockSpacingXMin;
   featuresComparatorMatrix[0][1].Comparators[0].b0a1.SignedDistance = false;
   featuresPairingEvaluator = new OperatorLevel0.Pairing.CPairingEvaluator(false, false, false, null, null, featuresComparatorMatrix);
   sfm = ImageAnalysis.CFeatureMode.BuildArray(dimCount);
   insertOp = new OperatorLevel1.CInsert(labelTmpLine, new String[2] { labelLWord, labelLine }, labelLine, ImageAnalysis.CFeatures.BuildArray(2, dimCount),
    featuresPairingEvaluator, null, sfm, false);
   insertOp.Apply(analysis);
   insertOp = new OperatorLevel1.CInsert(labelTmpLine, new String[2] { labelLine, labelRWord }, labelLine, ImageAnalysis.CFeatures.BuildArray(2, dimCount),
    featuresPairingEvaluator, null, sfm, false);
   insertOp.Apply(analysis);
   delOp = new OperatorLevel1.CDelete(labelLine, labelLine, false);
   delOp.Apply(analysis);

   // Cleanup
   delOp = new OperatorLevel1.CDelete(EOCTypeParent, labelTmpLine, false);
   delOp.Apply(analysis);

   // Sanity: Restrict Lines to those that are parents of a Word
   classifyByFeaturesOp = new OperatorLevel2.CClassifyByFeatures(EOCTypeParent, labelWord, labelLine, new ImageAnalysis.CFeatures(dimCount), extPattern, new OperatorLevel0.Pairing.CFeaturesComparator(dimCount), 
    OperatorLevel2.CClassifyByFeatures.ClassificationType.ClassifyBySize, false);
   classifyByFeaturesOp.Apply(analysis);
   classifyByFeaturesOp.EOCTypeChild = labelLWord;
   classifyByFeaturesOp.Apply(analysis);
   classifyByFeaturesOp.EOCTypeChild = labelRWord;
   classifyByFeaturesOp.Apply(analysis);

   // Compute min feature boxes in Chars
   sfm = ImageAnalysis.CFeatureMode.BuildArray(dimCount);
   sfm[1].aMode = ImageAnalysis.CFeatureMode.SetFeatureMode.AverageAll;
   sfm[1].bMode = ImageAnalysis.CFeatureMode.SetFeatureMode.AverageAll;
   setFeatures.Modes = sfm;
   setFeatures.EOCTypeParent = labelWord; setFeatures.EOCTypeChild = labelChar;
   setFeatures.Apply(analysis);
   setFeatures.EOCTypeParent = labelLWord; setFeatures.EOCTypeChild = labelWord;
   setFeatures.Apply(analysis);
   setFeatures.EOCTypeParent = labelRWord; setFeatures.EOCTypeChild = labelWord;
   setFeatures.Apply(analysis);
   setFeatures.EOCTypeParent = labelLine; setFeatures.EOCTypeChild = labelWord;
   setFeatures.Apply(analysis);
   setFeatures.EOCTypeParent = labelLine; setFeatures.EOCTypeChild = labelLWord;
   setFeatures.Apply(analysis);
   setFeatures.EOCTypeParent = labelLine; setFeatures.EOCTypeChild = labelRWord;
   setFeatures.Apply(analysis);
   setFeatures.EOCTypeParent = EOCTypeParent; setFeatures.EOCTypeChild = labelLine;
   setFeatures.Apply(analysis);

   // IMAGE BLOCK
   // Fusion of Lines doing Blocks
   comparators = new OperatorLevel0.Pairing.CFeaturesComparator(dimCount);
   comparators.Comparators[0].a0a1.MaxDistance = DocumentBlockSpacingXMin;
   comparators.Comparators[0].a0a1.SignedDistance = false;
   comparators.Comparators[1].b0a1.MaxDistance = BlockLineSpacingYMax;
   comparators.Comparators[1].b0a1.SignedDistance = false;
   sfm = ImageAnalysis.CFeatureMode.BuildArray(dimCount);
   fus = new OperatorLevel2.CFusion(EOCTypeParent, labelLine, labelTmpBlock, comparators, null, sfm);
   fus.Apply(analysis);
   // Second pass: temporary blocks join blocks by their right X bounds with the same vertical gap,
   // so blocks can form from lines aligned on either side.
   comparators = new OperatorLevel0.Pairing.CFeaturesComparator(dimCount);
   comparators.Comparators[0].b0b1.MaxDistance = DocumentBlockSpacingXMin;
   comparators.Comparators[0].b0b1.SignedDistance = false;
   comparators.Comparators[1].b0a1.MaxDistance = BlockLineSpacingYMax;
   comparators.Comparators[1].b0a1.SignedDistance = false;
   fus = new OperatorLevel2.CFusion(EOCTypeParent, labelTmpBlock, labelBlock, comparators, null, sfm);
   fus.Apply(analysis);

   System.Diagnostics.Trace.WriteLine("OK.", methodName);
   return res;
  }

  /// <summary>
  /// Lists every setting as name=value pairs separated by commas, with a trailing comma after the
  /// last. CharAccentYSpacingMax is concatenated without ToString, which gives the same text.
  /// </summary>
  public override String ToString() {
   return "TextSegmentation:Parent=" + EOCTypeParent + ",CC=" + EOCTypeCC + ",Prefix=" + EOCTypeNewEOCPrefix + ",NoiseWidthMax=" + NoiseWidthMax.ToString() + ",NoiseHeightMax=" + NoiseHeightMax.ToString()
    + ",AccentWidthMax=" + AccentWidthMax.ToString() + ",AccentHeightMax=" + AccentHeightMax.ToString() + ",CharWidthMax=" + CharWidthMax.ToString() + ",CharHeightMax=" + CharHeightMax.ToString()
    + ",CharADWidthMax=" + CharADWidthMax.ToString() + ",CharADHeightMax=" + CharADHeightMax.ToString() + ",CharAccentYSpacingMax=" + CharAccentYSpacingMax + ",WordCharSpacingXMax=" + WordCharSpacingXMax.ToString()
    + ",WordLeftRangemapXMax=" + WordLeftRangemapXMax.ToString() + ",WordRightRangemapXMin=" + WordRightRangemapXMin.ToString() + ",BlockLineSpacingYMax=" + BlockLineSpacingYMax.ToString()
    + ",DocumentBlockSpacingXMin=" + DocumentBlockSpacingXMin.ToString() + ",";
  }
 }
}

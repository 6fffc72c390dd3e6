/*
 * Holds a project: its folder, the .jpg images of one subfolder, the current image index, and a
 * scenario of analysis steps. The project is saved to and loaded from XML. Load rebuilds the image
 * list from disk, reselects the saved image and reloads its scenario. Selecting an image
 * reinitialises the scenario for that file. Apply empties the output folders and then runs the
 * scenario on each image in turn. Several setters also copy their value into the static GLOBALDATA
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;
using System.IO;
using Agora.Model.Utils;

namespace Agora.Model.Project
{
    public class CProject
    {
        private bool _NotSaved;

        /// <summary>
        /// Members marked XmlIgnore are not written. Load rebuilds the image list and the scenario
        /// from the folder and from ScenarioFilename.
        /// </summary>
        [XmlIgnore]
        public bool NotSaved { get { return _NotSaved; } set { _NotSaved = value; } }
        /// <summary>
        /// Static, so every CProject shares one project folder, and the latest SetDirectory call
        /// wins.
        /// </summary>
        [XmlIgnore]
        public static string Directory { get { return _Directory; } set { _Directory = value; } }
        /// <summary>
        /// On Load this value is passed back to SetImagesSubDirectory, which lists the images
        /// again.
        /// </summary>
        public string ImagesSubDirectory { get { return _ImagesSubDirectory; } set { _ImagesSubDirectory = value; } }
        [XmlIgnore]
        public List<string> ImageFilenames { get { return _ImageFilenames; } }
        /// <summary>
        /// -1 means no image is selected. The value is saved so that Load can reselect the image.
        /// </summary>
        public int CurrentImageNum { get { return _CurrentImageNum; } set { _CurrentImageNum = value; } }
        public string ScenarioFilename { get { return _ScenarioFilename; } set { _ScenarioFilename = value; } }
        [XmlIgnore]
        public CScenario Scenario { get { return _Scenario; } set { _Scenario = value; } }

        // const
        private string _ImagesSubDirectory = null;
        private List<string> _ImageFilenames = new List<string>();
        private int _CurrentImageNum = -1;
        private string _ScenarioFilename = "";
        private CScenario _Scenario = new CScenario();
        private static string _Directory = null;

        // constructor
        public CProject()
        {
        }

        /// <summary>
        /// XmlSerializer writes only the public read-write instance properties not marked
        /// XmlIgnore: ImagesSubDirectory, CurrentImageNum and ScenarioFilename.
        /// </summary>
        public void Save(string filename)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(CProject));
            StreamWriter stream = new StreamWriter(filename);
            serializer.Serialize(stream, this);
            stream.Close();
        }

        public static CProject Load(string filename)
        {
            CProject p;
            XmlSerializer serializer = new XmlSerializer(typeof(CProject));
            using (StreamReader stream = new StreamReader(filename))
                p = (CProject)serializer.Deserialize(stream);
            // Order matters: the directory must be set before listing images, and the list must
            // exist before the saved index is used. A project saved before any image was selected,
            // or whose images folder now has fewer files, opens with no current image and its
            // scenario not loaded.
            p.SetDirectory(Path.GetDirectoryName(filename));
            p.SetImagesSubDirectory(p.ImagesSubDirectory);
            if (p.CurrentImageNum >= 0 && p.CurrentImageNum < p.ImageFilenames.Count)
            {
                p.SetCurrentImage(p.ImageFilenames[p.CurrentImageNum]);
                p.ScenarioLoad(p.ScenarioFilename);
            }
            return p;
        }

        public void SetDirectory(String dir)
        {
            Directory = dir;
            GLOBALDATA.ProjectDirectory = Directory;
        }

        public void SetImagesSubDirectory(String dir)
        {
            _ImagesSubDirectory = dir;
            GLOBALDATA.ImagesSubDirectory = _ImagesSubDirectory;
            // _Directory must be set first. Only *.jpg files directly inside the folder are
            // listed, and a missing folder makes GetFiles throw.
            string[] tmpFilenames = System.IO.Directory.GetFiles(Path.Combine(_Directory, _ImagesSubDirectory), "*.jpg");
            List<string> filenames = new List<string>(tmpFilenames);
            SetImages(filenames);
        }

        public String GetImagesSubDirectory()
        {
            return _ImagesSubDirectory;
        }

        public void SetImages(List<string> filenames)
        {
            _ImageFilenames.Clear();
            _ImageFilenames.AddRange(filenames);
        }

        public void SetCurrentImage(string filename)
        {
            // A filename that is not in the list is ignored, and the current image and scenario
            // stay unchanged.
            if (_ImageFilenames.Contains(filename))
            {
                SetCurrentImage(_ImageFilenames.IndexOf(filename));
            }
        }

        public void SetCurrentImage(int numImage)
        {
            // numImage must be a valid index into the list. Otherwise the indexer throws after the
            // index has already been stored.
            _CurrentImageNum = numImage;
            GLOBALDATA.CurrentImageNum = _CurrentImageNum;
            GLOBALDATA.CurrentImageFilename = _ImageFilenames[_CurrentImageNum];
            ScenarioInit();
        }

        // A scenario in the project folder is named by its file name alone, any other by the path
        // as given, so that Load finds it again.
        private string ScenarioStoredName(string filename)
        {
            // Example: with _Directory "C:\p", "s.xml" combines to C:\p\s.xml, whose folder equals
            // _Directory, so "s.xml" is stored; "sub\s.xml" is kept as given. The comparison is
            // exact, so a trailing separator or a difference in case also keeps the name as given.
            return Path.GetDirectoryName(Path.Combine(_Directory, filename)) == _Directory ? Path.GetFileName(filename) : filename;
        }

        public void ScenarioSave(string filename)
        {
            // The stored name is updated before the save is attempted.
            _ScenarioFilename = ScenarioStoredName(filename);
            // A rooted filename is saved where it points.
            _Scenario.Save(Path.Combine(_Directory, filename));
        }

        public void ScenarioLoad(string filename)
        {
            string fn = ScenarioStoredName(filename);
            string fullFilename = Path.Combine(_Directory, fn);
            // A missing file is skipped without error, so the current scenario and
            // ScenarioFilename stay as they were.
            if (File.Exists(fullFilename))
            {
                _ScenarioFilename = fn;
                _Scenario = CScenario.Load(fullFilename);
                // The loaded scenario is bound to the current image before it is applied, so an
                // image must already be selected.
                ScenarioInit();
                ScenarioApply();
            }
        }

        public void ScenarioInit()
        {
            // Throws while CurrentImageNum is -1 or past the end of the list, so call it only
            // after an image is selected.
            _Scenario.Init(_ImageFilenames[_CurrentImageNum]);
        }

        public void ScenarioClear()
        {
            _Scenario.ClearSteps();
        }

        public void ScenarioApply()
        {
            _Scenario.Apply();
        }

        // apply scenario for all images of the project
        public void Apply()
        {
            // The output folders are emptied once, before the first image, not once for each
            // image.
            GLOBALDATA.CleanDestinationDirectories();
            for (int i = 0; i < _ImageFilenames.Count; i++)
            {
                // Selecting each image reinitialises the scenario before it is applied. The last
                // image stays current afterwards.
                SetCurrentImage(i);
                Trace.WriteLine("Apply scenario to " + _ImageFilenames[_CurrentImageNum] + " (" + DateTime.Now.ToString() + ")");
                ScenarioApply();
            }
        }
    }
}

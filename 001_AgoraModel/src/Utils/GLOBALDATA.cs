/*
 * Static state shared across the model: the current project folder, image subfolder and image, the
 * range-map constants, and the names of the output folders. CheckDestinationDirectories creates
 * the six output folders under ProjectDirectory, and CleanDestinationDirectories empties them.
 * ProjectDirectory must be set before either is called, because Path.Combine throws on null.
 */
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using Agora.Model.ImageAnalysis;

namespace Agora.Model.Utils
{
    public class GLOBALDATA
    {
        public static string ProjectDirectory = null;
        public static string ImagesSubDirectory = null;
        public static string CurrentImageFilename = null;
        /// <summary>
        /// -1 means no image is selected. CProject.SetCurrentImage updates this value together with
        /// CurrentImageFilename.
        /// </summary>
        public static int CurrentImageNum = -1;
        public static List<string> ScenarioSteps = new List<string>();

        // constants
        public static int RANGEMAP_LOOK_X = 20;
        public static int RANGEMAP_LOOK_Y = 20;
        public static double RANGEMAP_NORMALIZE_MIN = 0.0;
        public static double RANGEMAP_NORMALIZE_MAX = 10.0;

        // output directories
        public const string DIR_IMAGES = "images";
        public const string DIR_ALTO = "alto";
        /// <summary>
        /// The composite names use a backslash, so combining them with ProjectDirectory gives
        /// folders nested inside DIR_ALTO, such as alto\images_text.
        /// </summary>
        public const string DIR_ALTO_IMAGES_TEXT = GLOBALDATA.DIR_ALTO + "\\images_text";
        public const string DIR_ALTO_IMAGES_ILLUSTRATION = GLOBALDATA.DIR_ALTO + "\\images_illustration";
        public const string DIR_TEI = "tei";
        public const string DIR_METS = "mets";

        // filenames ID formatting (must correspond to files in XSLT stylesheet)
        public const string IMAGE_FILE_ID = "{0:00000}";

        // special pseudo-ids
        public const string NOID = "#";

        // all different dimensions types
        public static CDimensionType[] DIMENSIONS = null;

        // when using this private class, directory must exist
        private static bool CheckCreateDirectory(string dir)
        {
            // trace
            Trace.WriteLine("Checking " + dir + "...");

            bool ret = true;
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // Directory.CreateDirectory also creates missing parent folders. The result reports
            // whether the folder exists afterwards.
            ret &= Directory.Exists(dir);
            return ret;
        }

        // when using this private class, directory must exist
        private static bool CleanDirectory(string dir)
        {
            // trace
            Trace.WriteLine("Cleaning " + dir + "...");

            // clean directory and all subdirs
            bool ret = true;
            // Cleaning first ensures the folder exists, so a missing output folder is created
            // empty.
            ret = CheckCreateDirectory(dir);
            if (ret)
            {
                string[] filenames = Directory.GetFiles(dir);
                foreach (string filename in filenames)
                {
                    // Each file is deleted on its own. An IOException, such as one from a file in
                    // use, is traced and the remaining files are still deleted. Other exceptions,
                    // such as UnauthorizedAccessException on a read-only file, leave the method.
                    try
                    {
                        File.Delete(filename);
                    }
                    catch (IOException e)
                    {
                        Trace.WriteLine("WARNING:" + e.Message);
                    }
                }
                string[] dirnames = Directory.GetDirectories(dir);
                foreach (string dirname in dirnames)
                {
                    try
                    {
                        // Only one level down is cleared: the subfolder's files are deleted, then
                        // the non-recursive Directory.Delete removes it. If the subfolder still
                        // holds a folder or a file that was not deleted, that call throws
                        // IOException, which is caught, and the subfolder stays.
                        string[] subFilenames = Directory.GetFiles(dirname);
                        foreach (string subFilename in subFilenames)
                        {
                            try
                            {
                                File.Delete(subFilename);
                            }
                            catch (IOException e)
                            {
                                Trace.WriteLine("WARNING:" + e.Message);
                            }
                        }
                        Directory.Delete(dirname);
                    }
                    catch (IOException e)
                    {
                        Trace.WriteLine("WARNING:" + e.Message);
                    }
                }
            }
            return ret;
        }

        // public function
        public static bool CheckDestinationDirectories()
        {
            bool ret = true;
            // &= does not short-circuit, so every folder is still checked after one fails, and any
            // false makes the result false.
            ret &= CheckCreateDirectory(Path.Combine(GLOBALDATA.ProjectDirectory, GLOBALDATA.DIR_IMAGES));
            ret &= CheckCreateDirectory(Path.Combine(GLOBALDATA.ProjectDirectory, GLOBALDATA.DIR_ALTO));
            ret &= CheckCreateDirectory(Path.Combine(GLOBALDATA.ProjectDirectory, GLOBALDATA.DIR_ALTO_IMAGES_TEXT));
            ret &= CheckCreateDirectory(Path.Combine(GLOBALDATA.ProjectDirectory, GLOBALDATA.DIR_ALTO_IMAGES_ILLUSTRATION));
            ret &= CheckCreateDirectory(Path.Combine(GLOBALDATA.ProjectDirectory, GLOBALDATA.DIR_TEI));
            ret &= CheckCreateDirectory(Path.Combine(GLOBALDATA.ProjectDirectory, GLOBALDATA.DIR_METS));
            return ret;
        }

        public static bool CleanDestinationDirectories()
        {
            bool ret = true;
            ret &= CleanDirectory(Path.Combine(GLOBALDATA.ProjectDirectory, GLOBALDATA.DIR_IMAGES));
            ret &= CleanDirectory(Path.Combine(GLOBALDATA.ProjectDirectory, GLOBALDATA.DIR_ALTO));
            // Cleaning alto just before this deletes its images_text and images_illustration
            // subfolders, so these two calls recreate them empty.
            ret &= CleanDirectory(Path.Combine(GLOBALDATA.ProjectDirectory, GLOBALDATA.DIR_ALTO_IMAGES_TEXT));
            ret &= CleanDirectory(Path.Combine(GLOBALDATA.ProjectDirectory, GLOBALDATA.DIR_ALTO_IMAGES_ILLUSTRATION));
            ret &= CleanDirectory(Path.Combine(GLOBALDATA.ProjectDirectory, GLOBALDATA.DIR_TEI));
            ret &= CleanDirectory(Path.Combine(GLOBALDATA.ProjectDirectory, GLOBALDATA.DIR_METS));
            return ret;
        }
    }
}

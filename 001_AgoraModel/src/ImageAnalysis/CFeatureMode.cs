/*
 * Holds a pair of selection modes, one for the a vector and one for the b vector of a feature,
 * each taken from a five-value enum. Instances are built with defaults, copied singly or as
 * arrays, and converted to and from enum names as text.
 */
using System;

namespace Agora.Model.ImageAnalysis
{
    public class CFeatureMode
    {
        public enum SetFeatureMode
        {
            No,
            Average,
            Min,
            Max,
            AverageAll,
         }
        SetFeatureMode _aMode;

        public SetFeatureMode aMode
        {
            get { return _aMode; }
            set { _aMode = value; }
        }

        SetFeatureMode _bMode;

        public SetFeatureMode bMode
        {
            get { return _bMode; }
            set { _bMode = value; }
        }

        public CFeatureMode()
        {
            // Defaults are Min for a and Max for b, and CloneArray and BuildArray both rely on
            // them.
            aMode = SetFeatureMode.Min;
            bMode = SetFeatureMode.Max;
        }

        public CFeatureMode(SetFeatureMode amode, SetFeatureMode bmode)
        {
            aMode= amode; bMode = bmode;
        }

        public CFeatureMode Clone()
        {
            return new CFeatureMode(aMode,bMode);
        }

        public static CFeatureMode[] CloneArray(CFeatureMode[] array)
        {
            if (array == null)
                return null;
            CFeatureMode[] _Array = new CFeatureMode[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                // A null slot is not kept: it becomes a fresh default pair, so the result never
                // holds nulls.
                if (array[i] != null)
                {
                    _Array[i] = array[i].Clone();
                }
                else
                {
                    _Array[i] = new CFeatureMode();
                }
            }

            return _Array;
        }

        /// <summary>
        /// Returns the value whose name equals s under a culture-aware, case-sensitive CompareTo,
        /// so "Max" gives Max, while "max" or an unknown name falls back to No.
        /// </summary>
        public static SetFeatureMode FromString(String s)
        {
            SetFeatureMode _ret = SetFeatureMode.No;
            foreach (SetFeatureMode m in System.Enum.GetValues(typeof(SetFeatureMode)))
            {
                if (s.CompareTo(System.Enum.GetName(typeof(SetFeatureMode), m)) == 0)
                {
                    _ret = m;
                }
            }

            return _ret;
        }

        public override string ToString()
        {
            // For a default instance this yields {a=Min,b=Max}.
            String _s = "{a=" + System.Enum.GetName(typeof(SetFeatureMode), aMode)+",";
            _s += "b=" + System.Enum.GetName(typeof(SetFeatureMode), bMode) + "}";

            return _s;
        }

        public static CFeatureMode[] BuildArray(int nb)
        {
           CFeatureMode[] ret = new CFeatureMode[nb];

            for (int i = 0; i < nb; i++)
            {
                ret[i] = new CFeatureMode();
            }

            return ret;
        }
 
    }


}

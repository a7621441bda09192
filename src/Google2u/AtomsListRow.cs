/*
 * Holds one row of the atoms table, turning each cell's raw text into typed fields. Text cells are
 * trimmed, the vulnerability cell becomes a list, and the points and weight cells become integers.
 * A number cell that fails to parse logs an error, and its field keeps the default 0 while the row
 * is still built. ToString writes the fields back out as labelled pairs.
 */
using System;
using System.Collections.Generic;
using Google2u;


namespace Google2u
{
    //--------------------------------------------------------------------
    //			ATOMSLISTROW CLASS IMPLEMENTATION
    //--------------------------------------------------------------------
    [System.SerializableAttribute()]
    public class AtomsListRow :
                    Google2u.IGoogle2uRow

    {
        public System.String _Text;
        public System.String _TextPlural;
        public System.String _Type;
        /// <summary>
        /// One entry per '|'-separated part of the vulnerability cell; an empty cell leaves the
        /// list empty.
        /// </summary>
        public System.Collections.Generic.List<System.String> _Vulnerability = new System.Collections.Generic.List<System.String>();
        public System.Int32 _Points;
        public System.String _FemaleAlternative;
        public System.String _Scene;
        public System.String _Gentelman;
        public System.Int32 _Weight;


        /// <summary>
        /// Every argument must be non-null, since each stored one is trimmed or split.
        /// </summary>
        public AtomsListRow(string __ID
            , string __Text
            , string __TextPlural
            , string __Type
            , string __Category
            , string __Short
            , string __Vulnerability
            , string __Points
            , string __FemaleAlternative
            , string __Scene
            , string __Gentelman
            , string __Weight
            , string __Version
   )
        {
            _Text = __Text.Trim();
        
            _TextPlural = __TextPlural.Trim();
        
            _Type = __Type.Trim();
        
            // Empty parts are dropped before trimming, so "a | b||c" gives "a", "b", "c", but a
            // part of spaces survives as "": "a| |b" gives "a", "", "b".
            string[] splitVulnerabilty = __Vulnerability.Split(
                "|".ToCharArray(), 
                StringSplitOptions.RemoveEmptyEntries
            );

            for (int i = 0; i < splitVulnerabilty.Length; i++)
            {
                _Vulnerability.Add(
                    splitVulnerabilty[i].Trim()
                );
            }
        
            int __PointsResult;
            // NumberStyles.Any under the invariant culture accepts surrounding spaces and group
            // separators, so " 1,000 " parses as 1000; "1.5" is rejected because it has a
            // fraction.
            if (int.TryParse(__Points, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out __PointsResult))
            {
                _Points = __PointsResult;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert _Points string: " + __Points + " to int");
            }
        
            _FemaleAlternative = __FemaleAlternative.Trim();
        
            _Scene = __Scene.Trim();
        
            _Gentelman = __Gentelman.Trim();
        
            int __WeightResult;
            // Parsed the same way as points, with the same fallback to 0 and a logged error.
            if (int.TryParse(__Weight, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out __WeightResult))
            {
                _Weight = __WeightResult;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert _Weight string: " + __Weight + " to int");
            }
        }


        public override string ToString()
        {
            string returnValue = string.Empty;
            returnValue += "{Text : " + _Text.ToString() + "} ";
            returnValue += "{TextPlural : " + _TextPlural.ToString() + "} ";
            returnValue += "{Type : " + _Type.ToString() + "} ";
            // The list is joined back with '|', matching the separator the constructor splits on.
            returnValue += "{Vulnerability : " + string.Join("|", _Vulnerability.ToArray()) + "} ";
            returnValue += "{Points : " + _Points.ToString() + "} ";
            returnValue += "{FemaleAlternative : " + _FemaleAlternative.ToString() + "} ";
            returnValue += "{Scene : " + _Scene.ToString() + "} ";
            returnValue += "{Gentelman : " + _Gentelman.ToString() + "} ";
            returnValue += "{Weight : " + _Weight.ToString() + "} ";
            return returnValue;
        }
    }
}

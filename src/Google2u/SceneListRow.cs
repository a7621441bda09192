using System;
using System.Collections.Generic;
using Google2u;


namespace Google2u
{
    //--------------------------------------------------------------------
    //			SCENELISTROW CLASS IMPLEMENTATION
    //--------------------------------------------------------------------
    [System.SerializableAttribute()]
    public class SceneListRow :
                    Google2u.IGoogle2uRow

    {
        public System.String _Name;
        public System.String _Scene;


        public SceneListRow(string __ID
            , string __Name
            , string __Scene
            , string __PositionLeft
            , string __PositionRight
            , string __Description
            , string __Locked
            , string __Hidden
            , string __ToUnlock
   )
        {
            _Name = __Name.Trim();
        
            _Scene = __Scene.Trim();
        }
    
        public Int32 Length
        {
            get
            {
               return 2;
            }
        }

        public string this[int i]
        {
            get { return GetStringDataByIndex(i); }
        }

        public string GetStringDataByIndex(int index)
        {
            string returnValue = string.Empty;

            switch (index)
            {
                case 0:
                    returnValue = _Name.ToString();
                    break;
                case 1:
                    returnValue = _Scene.ToString();
                    break;
            }
            return returnValue;
        }

        public string GetStringData(string colID)
        {
            string returnValue = string.Empty;

            switch (colID)
            {
                case "Name":
                    returnValue = _Name.ToString();
                    break;
                case "Scene":
                    returnValue = _Scene.ToString();
                    break;
            }

            return returnValue;
        }


        public override string ToString()
        {
            string returnValue = string.Empty;
            returnValue += "{Name : " + _Name.ToString() + "} ";
            returnValue += "{Scene : " + _Scene.ToString() + "} ";
            return returnValue;
        }
    }
}

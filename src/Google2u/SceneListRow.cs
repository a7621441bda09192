/*
 * Holds one row of a scene list as a Google2u row type. Of the nine values the constructor takes,
 * it keeps only the scene's, trimmed of surrounding whitespace.
 */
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
            // Trim on a null scene value throws, so the constructor needs a non-null string here.
            _Scene = __Scene.Trim();
        }
    }
}

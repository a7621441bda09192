/*
 * Holds a fixed table of scene rows, built once by a single shared instance and looked up by
 * position. The rowIds enum value, or a name parsed into it, is the index into Rows, so the order
 * of the Add calls must match the enum.
 */
using System;
using System.Collections.Generic;
using Google2u;


namespace Google2u
{
    //----------------------------------
    //         DATABASE CLASS
    //----------------------------------
    public sealed class SceneList : IGoogle2uDB 
    {
        /// <summary>
        /// Passes each row's raw cell text to SceneListRow; the Add order sets each row's index.
        /// </summary>
        private SceneList()
        {
        Rows.Add(new SceneListRow("Parrot","Pet Shop","petstore","3","1","Two guys argue about dead parrot.","FALSE","FALSE","0"));
        Rows.Add(new SceneListRow("Train","Train Compartment","train","4","1","Two guys insulting themselves in a train compartment.","FALSE","FALSE","0"));
        Rows.Add(new SceneListRow("Lake","By The Lake","lake","2","0","Two guys over a dead body.","FALSE","FALSE","0"));
        Rows.Add(new SceneListRow("Hospital","ER","hospital","1","1","Liver transplantation.","TRUE","FALSE","3"));
        Rows.Add(new SceneListRow("Heaven","The Afterlife","heaven","0","0","Heaven","FALSE","TRUE","6"));
        Rows.Add(new SceneListRow("Gym","Gym","gym","0","0","Gym","FALSE","TRUE","999"));
        }
        /// <summary>
        /// Values run from 0 in order, e.g. Gym is 5 and selects the last row added above.
        /// </summary>
        public enum rowIds
        {
             Parrot    
             ,Train    
             ,Lake    
             ,Hospital    
             ,Heaven    
             ,Gym
		}

        public string[] rowNames = new string[]{"Parrot"
		    ,"Train"
		    ,"Lake"
		    ,"Hospital"
		    ,"Heaven"
		    ,"Gym"
		};


		/// <summary>
		/// Reordering or editing this public list shifts the indices the lookups rely on.
		/// </summary>
		public List<SceneListRow> Rows = new List<SceneListRow>();

		/// <summary>
		/// The CLR initializes this holder once, so all callers share one SceneList.
		/// </summary>
		private class NestedSceneList
		{
			internal static readonly SceneList instance = new SceneList();
		}

		public static SceneList Instance
		{
			get
			{
				return NestedSceneList.instance;
			}
		}

		/// <summary>
		/// Enum.Parse is case-sensitive; a bad, empty or null name is logged and yields null.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow returnValue = null;
			try
			{
				// lookup of our internal types
				returnValue = Rows[(Int32)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				UnityEngine.Debug.LogError( in_RowString + " is not a member of the rowIds enumeration.");
			}

			return returnValue;
		}

		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow returnValue = null;
			try
			{
				// lookup of our internal types
				returnValue = Rows[(Int32)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e)
			{
				UnityEngine.Debug.LogError( in_RowID + " not found: " + e.Message);
			}

			return returnValue;
		}

		/// <summary>
		/// Returns Rows at the enum's integer value, e.g. rowIds.Hospital gives Rows[3].
		/// </summary>
		public SceneListRow GetRow(rowIds in_RowID)
		{
			SceneListRow returnValue = null;
			try
			{
				// lookup of our internal types
				returnValue = Rows[(Int32)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e)
			{
				UnityEngine.Debug.LogError( in_RowID + " not found: " + e.Message);
			}

			return returnValue;
		}
		
		public SceneListRow GetRow(string in_RowString)
		{
			SceneListRow returnValue = null;
			try
			{
				// lookup of our internal types
				returnValue = Rows[(Int32)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				UnityEngine.Debug.LogError( in_RowString + " is not a member of the rowIds enumeration.");
			}

			return returnValue;
		}
    }
}

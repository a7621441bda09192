/*
 * Holds a fixed table of character records: each row turns the text cells of one spreadsheet row
 * into typed fields, and a single shared database object builds every row once, in a fixed order.
 * Rows are looked up by position. The rowIds enum value, or the enum name parsed from a string, is
 * used directly as the index into Rows, so the order of the constructor calls, the enum members
 * and rowNames must stay in step. Each row also exposes its 17 columns back as strings by column
 * index or column name, through the IGoogle2uRow methods.
 */
using System;
using System.Collections.Generic;
using Google2u;


namespace Google2u
{
    //--------------------------------------------------------------------
    //			GENTELMENLISTROW CLASS IMPLEMENTATION
    //--------------------------------------------------------------------
    [System.SerializableAttribute()]
    public class GentelmenListRow :
                    Google2u.IGoogle2uRow

    {
        private static System.Collections.Generic.Dictionary<System.String, System.Int32> dp = null; 
        public System.String _Name;
        public System.String _Spritesheet;
        /// <summary>
        /// Offsets and the two numeric unlock fields hold the parsed value, or stay at 0 when their
        /// cell fails to parse.
        /// </summary>
        public System.Single _SpritesheetOffsetX;
        public System.Single _SpritesheetOffsetY;
        public System.String _VO_ID;
        public System.String _AnimationScheme;
        public System.Single _PortaitOffsetX;
        public System.Single _PortaitOffsetY;
        public System.Boolean _Male;
        /// <summary>
        /// Created at declaration so the constructor can append to it; holds the pipe-separated
        /// Vulnerability cell as separate trimmed entries.
        /// </summary>
        public System.Collections.Generic.List<System.String> _Vulnerability = new System.Collections.Generic.List<System.String>();
        public System.String _VulnerabilityDesc;
        public System.String _VulnerabilityDescShort;
        public System.String _Bio;
        public System.Boolean _Locked;
        public System.Boolean _Hidden;
        public System.Int32 _ToUnlock;
        public System.Int32 _MultiUnlock;


        /// <summary>
        /// Every argument arrives as raw cell text and is converted field by field; a cell that
        /// fails to convert logs an error and leaves that field at its default, and construction
        /// still finishes. The first argument (the row key) is not stored on the row.
        /// </summary>
        public GentelmenListRow(string __ID
            , string __Name
            , string __Spritesheet
            , string __SpritesheetOffsetX
            , string __SpritesheetOffsetY
            , string __VO_ID
            , string __AnimationScheme
            , string __PortaitOffsetX
            , string __PortaitOffsetY
            , string __Male
            , string __Vulnerability
            , string __VulnerabilityDesc
            , string __VulnerabilityDescShort
            , string __Bio
            , string __Locked
            , string __Hidden
            , string __ToUnlock
            , string __MultiUnlock
   )
        {
            



        
        
            // Text cells are only trimmed, so each string argument must be non-null or Trim
            // throws.
            _Name = __Name.Trim();
        
        
        
            _Spritesheet = __Spritesheet.Trim();
        
        
        
            float __SpritesheetOffsetXResult;
            // NumberStyles.Any with InvariantCulture accepts signs, whitespace and '.' as the
            // decimal separator whatever the device locale is, e.g. "200" gives 200f and " -1.5 "
            // gives -1.5f.
            if (float.TryParse(__SpritesheetOffsetX, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out __SpritesheetOffsetXResult))
            {
                _SpritesheetOffsetX = __SpritesheetOffsetXResult;
            }
            else
            {
                // The field keeps its default 0f; the row is still built.
                UnityEngine.Debug.LogError("Failed To Convert _SpritesheetOffsetX string: " + __SpritesheetOffsetX + " to float");
            }
        
        
        
            float __SpritesheetOffsetYResult;
            if (float.TryParse(__SpritesheetOffsetY, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out __SpritesheetOffsetYResult))
            {
                _SpritesheetOffsetY = __SpritesheetOffsetYResult;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert _SpritesheetOffsetY string: " + __SpritesheetOffsetY + " to float");
            }
        
        
        
            _VO_ID = __VO_ID.Trim();
        
        
        
            _AnimationScheme = __AnimationScheme.Trim();
        
        
        
            float __PortaitOffsetXResult;
            if (float.TryParse(__PortaitOffsetX, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out __PortaitOffsetXResult))
            {
                _PortaitOffsetX = __PortaitOffsetXResult;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert _PortaitOffsetX string: " + __PortaitOffsetX + " to float");
            }
        
        
        
            float __PortaitOffsetYResult;
            if (float.TryParse(__PortaitOffsetY, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out __PortaitOffsetYResult))
            {
                _PortaitOffsetY = __PortaitOffsetYResult;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert _PortaitOffsetY string: " + __PortaitOffsetY + " to float");
            }
        
        
        
            bool __MaleResult;
            // bool.TryParse ignores case and surrounding whitespace, so "TRUE" gives true and
            // "FALSE\n" gives false; text such as "1" or "yes" fails and logs.
            if (bool.TryParse(__Male, out __MaleResult))
			{
                _Male = __MaleResult;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert _Male string: " + __Male + " to bool");
            }
        
            
            // Splits on '|' and drops empty pieces, e.g. "RUSSIA|ORIGIN" gives two entries and
            // "A||B" also gives two; an empty cell gives an empty list.
            string[] splitVulnerabilty = __Vulnerability.Split(
                "|".ToCharArray(), 
                StringSplitOptions.RemoveEmptyEntries
            );

            // Trimming happens after the split, so a piece of only spaces is kept and becomes an
            // empty string.
            for (int i = 0; i < splitVulnerabilty.Length; i++)
            {
                _Vulnerability.Add(
                    splitVulnerabilty[i].Trim()
                );
            }
        
        
            _VulnerabilityDesc = __VulnerabilityDesc.Trim();
        
        
        
            _VulnerabilityDescShort = __VulnerabilityDescShort.Trim();
        
        
        
            _Bio = __Bio.Trim();
        
        
        
            bool __LockedResult;
            if (bool.TryParse(__Locked, out __LockedResult))
			{
                _Locked = __LockedResult;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert _Locked string: " + __Locked + " to bool");
            }
        
        
        
            bool __HiddenResult;
            if (bool.TryParse(__Hidden, out __HiddenResult))
			{
                _Hidden = __HiddenResult;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert _Hidden string: " + __Hidden + " to bool");
            }
        
        
        
            int __ToUnlockResult;
            // Same invariant rules as the float cells, so a signed value such as "-1" parses to
            // -1.
            if (int.TryParse(__ToUnlock, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out __ToUnlockResult))
            {
                _ToUnlock = __ToUnlockResult;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert _ToUnlock string: " + __ToUnlock + " to int");
            }
        
        
        
            int __MultiUnlockResult;
            if (int.TryParse(__MultiUnlock, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out __MultiUnlockResult))
            {
                _MultiUnlock = __MultiUnlockResult;
            }
            else
            {
                UnityEngine.Debug.LogError("Failed To Convert _MultiUnlock string: " + __MultiUnlock + " to int");
            }
        
        


        }
    
        /// <summary>
        /// Count of columns reachable by index, 0 through 16, matching the cases in
        /// GetStringDataByIndex; the row key is not one of them.
        /// </summary>
        public Int32 Length
        {
            get
            {
               return 17;
            }
        }

        /// <summary>
        /// Read-only view by column position; delegates to GetStringDataByIndex.
        /// </summary>
        public string this[int i]
        {
            get { return GetStringDataByIndex(i); }
        }

        /// <summary>
        /// Maps a column position to its field as text, in the same order as the constructor
        /// parameters after the key. For example, index 9 joins _Vulnerability back with '|' and
        /// index 16 returns _MultiUnlock.
        /// </summary>
        public string GetStringDataByIndex(int index)
        {
            // Any index outside 0 to 16 matches no case and returns this empty string.
            string returnValue = string.Empty;

            switch (index)
            {

                case 0:
                    returnValue = _Name.ToString();
                    break;


                case 1:
                    returnValue = _Spritesheet.ToString();
                    break;


                case 2:
                    // Numbers are formatted with ToString's current-culture default, not the
                    // invariant culture used for parsing.
                    returnValue = _SpritesheetOffsetX.ToString();
                    break;


                case 3:
                    returnValue = _SpritesheetOffsetY.ToString();
                    break;


                case 4:
                    returnValue = _VO_ID.ToString();
                    break;


                case 5:
                    returnValue = _AnimationScheme.ToString();
                    break;


                case 6:
                    returnValue = _PortaitOffsetX.ToString();
                    break;


                case 7:
                    returnValue = _PortaitOffsetY.ToString();
                    break;


                case 8:
                    // bool.ToString yields "True" or "False", not the upper-case text read from
                    // the cell.
                    returnValue = _Male.ToString();
                    break;


                case 9:
                    // Rebuilds the cell with '|' separators, e.g. ["RUSSIA","ORIGIN"] gives
                    // "RUSSIA|ORIGIN"; pieces trimmed or dropped on input are not restored.
                    returnValue = string.Join("|", _Vulnerability.ToArray());
                    break;


                case 10:
                    returnValue = _VulnerabilityDesc.ToString();
                    break;


                case 11:
                    returnValue = _VulnerabilityDescShort.ToString();
                    break;


                case 12:
                    returnValue = _Bio.ToString();
                    break;


                case 13:
                    returnValue = _Locked.ToString();
                    break;


                case 14:
                    returnValue = _Hidden.ToString();
                    break;


                case 15:
                    returnValue = _ToUnlock.ToString();
                    break;


                case 16:
                    returnValue = _MultiUnlock.ToString();
                    break;


            }
            return returnValue;
        }

        /// <summary>
        /// Same mapping as GetStringDataByIndex, but keyed by the exact, case-sensitive column
        /// name.
        /// </summary>
        public string GetStringData(string colID)
        {
            // A name that matches no case, including a differently cased one, returns this empty
            // string.
            string returnValue = string.Empty;

            switch (colID)
            {

                case "Name":
                    returnValue = _Name.ToString();
                    break;


                case "Spritesheet":
                    returnValue = _Spritesheet.ToString();
                    break;


                case "SpritesheetOffsetX":
                    returnValue = _SpritesheetOffsetX.ToString();
                    break;


                case "SpritesheetOffsetY":
                    returnValue = _SpritesheetOffsetY.ToString();
                    break;


                case "VO_ID":
                    returnValue = _VO_ID.ToString();
                    break;


                case "AnimationScheme":
                    returnValue = _AnimationScheme.ToString();
                    break;


                case "PortaitOffsetX":
                    returnValue = _PortaitOffsetX.ToString();
                    break;


                case "PortaitOffsetY":
                    returnValue = _PortaitOffsetY.ToString();
                    break;


                case "Male":
                    returnValue = _Male.ToString();
                    break;


                case "Vulnerability":
                    returnValue = string.Join("|", _Vulnerability.ToArray());
                    break;


                case "VulnerabilityDesc":
                    returnValue = _VulnerabilityDesc.ToString();
                    break;


                case "VulnerabilityDescShort":
                    returnValue = _VulnerabilityDescShort.ToString();
                    break;


                case "Bio":
                    returnValue = _Bio.ToString();
                    break;


                case "Locked":
                    returnValue = _Locked.ToString();
                    break;


                case "Hidden":
                    returnValue = _Hidden.ToString();
                    break;


                case "ToUnlock":
                    returnValue = _ToUnlock.ToString();
                    break;


                case "MultiUnlock":
                    returnValue = _MultiUnlock.ToString();
                    break;


            }

            return returnValue;
        }


        public override string ToString()
        {
            // Builds one line of "{Column : value} " pairs in column order, each followed by a
            // space, formatting values the same way as GetStringData.
            string returnValue = string.Empty;
            returnValue += "{Name : " + _Name.ToString() + "} ";
            returnValue += "{Spritesheet : " + _Spritesheet.ToString() + "} ";
            returnValue += "{SpritesheetOffsetX : " + _SpritesheetOffsetX.ToString() + "} ";
            returnValue += "{SpritesheetOffsetY : " + _SpritesheetOffsetY.ToString() + "} ";
            returnValue += "{VO_ID : " + _VO_ID.ToString() + "} ";
            returnValue += "{AnimationScheme : " + _AnimationScheme.ToString() + "} ";
            returnValue += "{PortaitOffsetX : " + _PortaitOffsetX.ToString() + "} ";
            returnValue += "{PortaitOffsetY : " + _PortaitOffsetY.ToString() + "} ";
            returnValue += "{Male : " + _Male.ToString() + "} ";
            returnValue += "{Vulnerability : " + string.Join("|", _Vulnerability.ToArray()) + "} ";
            returnValue += "{VulnerabilityDesc : " + _VulnerabilityDesc.ToString() + "} ";
            returnValue += "{VulnerabilityDescShort : " + _VulnerabilityDescShort.ToString() + "} ";
            returnValue += "{Bio : " + _Bio.ToString() + "} ";
            returnValue += "{Locked : " + _Locked.ToString() + "} ";
            returnValue += "{Hidden : " + _Hidden.ToString() + "} ";
            returnValue += "{ToUnlock : " + _ToUnlock.ToString() + "} ";
            returnValue += "{MultiUnlock : " + _MultiUnlock.ToString() + "} ";
            return returnValue;
        }
    }


    //----------------------------------
    //         DATABASE CLASS
    //----------------------------------
    public sealed class GentelmenList : IGoogle2uDB 
    {
        /// <summary>
        /// Private so only the nested holder can build it; the twelve Add calls fix each row's
        /// index, which must equal the matching rowIds value.
        /// </summary>
        private GentelmenList()
        {
        // The arguments follow the row constructor's order: key, then name, sprite sheet, two
        // sheet offsets, voice id, animation scheme, two portrait offsets, male flag,
        // vulnerabilities, long and short description, bio, locked, hidden, and the two unlock
        // numbers.
        Rows.Add(new GentelmenListRow("John","Mr J. Shufflebottom","john2k_sprite","0","200","John","2k","0","0","TRUE","STYLE","Style is not something to take lightly.","Style","John is a British chap. This might be a sufficent description, but it'd upset poor John because he aspires to be so much more! In his mind he's a true gentleman and a men's fashion expert. He really thinks that his sartorial column in Enfield Today makes him one. But at least he smells nice, brushes his teeth and can throw an obscured local invective. As befits a British chap. ","FALSE","FALSE\n","0","-1"));
        // The male and hidden cells here parse despite the trailing newline, since bool.TryParse
        // ignores surrounding whitespace.
        Rows.Add(new GentelmenListRow("Margaret","Mrs Maggie","margaret2k_sprite","0","200","Margaret","2k","0","0","FALSE\n","AGE","My days are numbered.","Age and death","She's seen things you people wouldn't believe. She fought wars, flirted with two presidents, composed a score for a naughty film, owned an arcade and got stoned at the 20th anniversary of her menopause. For ten years she was in a gang, and just recently retired. All those moments will be lost in time, like tears... in... rain. Time to kick the bucket.","FALSE","FALSE","0","-1"));
        Rows.Add(new GentelmenListRow("Juri","Grisha","juri2k_sprite","0","200","Juri","2k","0","0","TRUE","RUSSIA|ORIGIN","I left my meager past for Matechka Rossiya!","Russia and origin","Real name: Greg Peck, the 21st child in a simple catholic family from Whitechapel, London. He has been under the loving care of his Russian nanny since his birth, which in his teenage years made him develop a severe case of Russophilia. Now, as a grown up man, he's convinced he has fully transformed into a true Russian and obviously doesn't like talking about his upbringing. Even though he still lives in London, selling tapes of imported Russian cartoons.","TRUE","FALSE","2","-1"));
        Rows.Add(new GentelmenListRow("Oldtimer","Sir Knight","sean2k_sprite","0","200","Oldtimer","2k","0","0","TRUE","MODERN","I can not keep up with modern times...","Modern world","Kids these days! TV? Rap music? Video Games?! He has more important matters on his mind than keeping up with infantile new technology, fashion and language! Reading Shakespeare's latest book. Winding clocks. Treating his urinary incontinence. But everything changes when he realises that kids look jealously at his old fashioned clothes. At that moment, he decides to become a hipster...","FALSE","FALSE","0","-1"));
        Rows.Add(new GentelmenListRow("Fatman","Nigel H.","bob2k_sprite","0","200","Fatman","2k","0","0","TRUE","FAT","I wish I was slim and handsome again.","Size and appearance","Nigel had problems with saying \"no\". He couldn't say \"no\" when he was offered a lifetime gym membership - and he built a perfect body. He couldn't say \"no\" to a modelling agency - and became famous. Nor could he refuse when they asked him to wear nothing but fancy flip-flops for an advertisement - and he became rich. And then he spent one summer at his grandma's who cooked platefuls goodies every day. He valiantly tried to fight the greatest battle of all, but lost. You just can't say \"no\" to your granny.","TRUE","FALSE","1","-1"));
        Rows.Add(new GentelmenListRow("God","Father","god2k_sprite","0","200","God","2k","0","0","TRUE","FAMILY","Thou shalt not blaspheme against The Family!","Family issues","On the first day God created a parrot. And it was dead. On the second day he went to a game jam and created a game about the parrot. And it was good. On the third day he decided to give the game to the people for free. And they played it and they were entertained. Noticing that, on the fourth day God said: \"Oh my God! People are playing my game!\". So on the fifth day he created a premium remake of his game. And it was even better. Lord giveth, Lord earneth. After that God took two days off. And it was a good time.","FALSE","TRUE","5","-1"));
        Rows.Add(new GentelmenListRow("LoWang","Lo Wang","wang2k_sprite","0","200","LoWang","2k","0","0","TRUE","WEAKNESS","My only weakness is being weak!","Weakness","Some call him the Shadow Warrior... Which is intriguing since he's known for every kind of warrior stuff OTHER than sneaky-shadowy business. So there's katanas, machineguns, rocket launchers, and a healthy dose of mystical powers. Also, he's really into saying rude things to his enemies. Rumor has it he was a real weakling as a kid, so as a badass video game hero he unleashes his pent up anger on poor demons from another dimension (and ocasionally random gentlemen).","TRUE","FALSE","-1","-1"));
        Rows.Add(new GentelmenListRow("John2","Mr J. Shufflebottom","john2_2k_sprite","0","200","John","2k","0","0","TRUE","STYLE","Style is not something to take lightly.","Style","John is a British chap. This might be a sufficent description, but it'd upset poor John because he aspires to be so much more! In his mind he's a true gentleman and a men's fashion expert. He really thinks that his sartorial column in Enfield Today makes him one. But at least he smells nice, brushes his teeth and can throw an obscured local invective. As befits a British chap. ","FALSE","TRUE","-1","-1"));
        Rows.Add(new GentelmenListRow("Sam","Serious Sam","sam2k_sprite","0","200","Sam","2k","0","0","TRUE","SERIOUS","Let's not be too serious.","Too serious","Sam is a serious tourist. When you were sitting cosily in front of the screen, he was exploring Egypt, Teotihuacan, Persia, Pompeii and... planet Sirius, why wouldn't he. During each of his voyages he always put an effort to get to know the inhabitants. He'd meet large and diversified groups in the vast and beautiful locations, where they could exchange their views of life and... death. This is probably how Sam became such an erudite... No, of course we're not serious.","TRUE","FALSE","-1","5"));
        Rows.Add(new GentelmenListRow("Albert","Albert","albert2k_sprite","0","200","Albert","2k","0","0","TRUE","WEALTH","Tell me son, how do you earn for living?","Wealth and poverty","Albert gained his trade experience on the streets of London and has not yet found a get-rich-quick scheme that he couldn't make work for him. A truly self-made man, he rose from being a shady local shop owner in Hackney to a well-known and well-respected businessman in the City. He can see immediately if a deal is a steal, and if you need to sort the buyers from the spyers he's your man. Just don't bring up his origins, 'cause he's a lil' bit touchy when it comes to stereotypes.","FALSE","FALSE","0","-1"));
        Rows.Add(new GentelmenListRow("Lovecraft","H. P. Lovecraft","lovecraft2k_sprite","0","200","Lovecraft","2k","0","0","TRUE","REALITY","Terrifying vistas of reality.","Reality","For decades he dreamt hidden deep beneath the mystical seas of oblivion. His powers to directly or indirectly influence the sci-fi genre were growing stronger. You know who am I talking about. You know and you shake in terror just thinking about him, and your pants turn brown when you finally dare speak his name. I am talking about H'wrad Phi'pliss La'cratv, known in our dimension as H. P. Lovecraft. He has come back to perform the ancient rites, more witty and fanciful than ever. Bow now before his nasty tentacles!","FALSE","FALSE","0","-1"));
        Rows.Add(new GentelmenListRow("PostalDude","The Postal Dude","postaldude2k_sprite","0","200","PostalDude","2k","0","0","TRUE","SINS","Bless me father, for I have sinned.","Sins","Oh, God! What an awful stench! Did someone slaughtered a goat in here? No, seriously... What do I do here? It's just a terrible game made for horny teenagers. Well, it wouldn't be so terrible if I could only find some Krotchies here... There is an old kebab made of Ctulhu, Chinese clown running around with Japanese scissors. More so, first and foremost, THE Father Himself! Well, that was unexpected. Maybe He will sign my petition as 'till now only my weapon understood me. I see a potential network of my new psychotic friends. Maybe I can actually fall in love with 'em? Let's burst with piss together!","TRUE","FALSE","-1","6"));
        }
        /// <summary>
        /// Member values run from 0 in declaration order and are cast to int as Rows indices, e.g.
        /// God is 5 and selects the sixth Add call above.
        /// </summary>
        public enum rowIds
        {
             John    
             ,Margaret    
             ,Juri    
             ,Oldtimer    
             ,Fatman    
             ,God    
             ,LoWang    
             ,John2    
             ,Sam    
             ,Albert    
             ,Lovecraft    
             ,PostalDude
		}

        /// <summary>
        /// Holds the same keys as rowIds in the same order, so rowNames[i] names Rows[i].
        /// </summary>
        public string[] rowNames = new string[]{"John"
		    ,"Margaret"
		    ,"Juri"
		    ,"Oldtimer"
		    ,"Fatman"
		    ,"God"
		    ,"LoWang"
		    ,"John2"
		    ,"Sam"
		    ,"Albert"
		    ,"Lovecraft"
		    ,"PostalDude"
		};


		/// <summary>
		/// Filled only by the private constructor; inserting, removing or reordering entries shifts
		/// the indices that the rowIds lookups depend on.
		/// </summary>
		public List<GentelmenListRow> Rows = new List<GentelmenListRow>();

		/// <summary>
		/// The CLR runs this nested type's static initializer once, so every caller of Instance
		/// shares the one database and its rows are built only once.
		/// </summary>
		private class NestedGentelmenList
		{
			internal static readonly GentelmenList instance = new GentelmenList();
		}

		/// <summary>
		/// The single entry point to the table; there is no other way to get a GentelmenList.
		/// </summary>
		public static GentelmenList Instance
		{
			get
			{
				return NestedGentelmenList.instance;
			}
		}

		/// <summary>
		/// Parses the name into rowIds and uses its value as the index, returning the row through
		/// the interface, or null after logging.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow returnValue = null;
			// Enum.Parse is case-sensitive and also accepts numeric text, so "God" and "5" both
			// give Rows[5].
			try
			{
				// lookup of our internal types
				returnValue = (IGoogle2uRow)Rows[(Int32)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				// Catches Enum.Parse failures for unknown, empty or null names, and also the
				// out-of-range index from a numeric string such as "99", since
				// ArgumentNullException and ArgumentOutOfRangeException derive from
				// ArgumentException.
				UnityEngine.Debug.LogError( in_RowString + " is not a member of the rowIds enumeration.");
			}

			return returnValue;
		}

		/// <summary>
		/// The enum value is the index directly, e.g. rowIds.Sam is 8 and returns Rows[8].
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow returnValue = null;
			try
			{
				// lookup of our internal types
				returnValue = (IGoogle2uRow)Rows[(Int32)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e)
			{
				UnityEngine.Debug.LogError( in_RowID + " not found: " + e.Message);
			}

			return returnValue;
		}

		/// <summary>
		/// Typed form of the enum lookup, returning the concrete row so callers can read its fields
		/// without casting.
		/// </summary>
		public GentelmenListRow GetRow(rowIds in_RowID)
		{
			GentelmenListRow returnValue = null;
			try
			{
				// lookup of our internal types
				returnValue = (GentelmenListRow)Rows[(Int32)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e)
			{
				UnityEngine.Debug.LogError( in_RowID + " not found: " + e.Message);
			}

			return returnValue;
		}
		
		/// <summary>
		/// Typed form of the string lookup: the same case-sensitive parse, with null returned and
		/// an error logged for a name that cannot be parsed.
		/// </summary>
		public GentelmenListRow GetRow(string in_RowString)
		{
			GentelmenListRow returnValue = null;
			try
			{
				// lookup of our internal types
				returnValue = (GentelmenListRow)Rows[(Int32)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException)
			{
				UnityEngine.Debug.LogError( in_RowString + " is not a member of the rowIds enumeration.");
			}

			return returnValue;
		}
    }
}

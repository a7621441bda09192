/*
 * Holds a fixed table of 286 phrase rows and hands them out by symbolic id or by name. A private
 * constructor fills the Rows list in one fixed order, and the lazily created single instance
 * behind Instance is the only object that runs it. The rowIds enumeration and the rowNames array
 * list the same ids in that same order, so casting an id to int gives its position in Rows. The
 * lookup methods turn an id or a name string into that position and return the row; the string
 * lookups log through Unity's Debug.LogError and return null when the name cannot be turned into a
 * valid position.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Google2u
{
	/// <summary>
	/// Sealed and with only a private constructor, so Instance is the only way to reach a table.
	/// GetGenRow returns a row typed as IGoogle2uRow, and GetRow returns the same row typed as the
	/// concrete AtomsListRow.
	/// </summary>
	public sealed class AtomsList: global::Google2u.IGoogle2uDB
	{
		/// <summary>
		/// Each member's numeric value is its position, counted from zero: AND is 0, CONTINUATION
		/// is 1 and LIKES_RUNNING_WITH_SCISSORS is 285. The lookups cast these values straight to
		/// list indexes. A member may therefore only be inserted, removed or moved together with
		/// the matching Rows.Add call and rowNames entry at the same position; otherwise every
		/// later id returns its neighbour's row.
		/// </summary>
		public enum rowIds
		{
				/// <summary>
				/// Index 0, paired with the first Rows.Add call, the CONNECTOR row. Indexes 0 to 2
				/// are the three rows whose kind column is not FINISHER, OBJECT, PREDICATE or
				/// VERBPHRASE.
				/// </summary>
				AND,
				CONTINUATION,
				BLA_BLA,
				/// <summary>
				/// Index 3, the first of the sixty FINISHER rows, which run through index 62.
				/// </summary>
				AND_EVERYBODY_KNOWS_THAT,
				AND_I_DAMN_YOU,
				AND_I_DONT_LOVE_YOU,
				AND_I_HAVE_PROOF,
				AND_ITS_SCIENTIFICALLY_PROVEN,
				AND_PISS_OFF,
				AND_YOU_CANT_DENY_IT,
				AND_YOU_KNOW_ITS_TRUE,
				BECAUSE_I_DONT_EXIST,
				BECAUSE_YOU_ARE_A_SPOILED_BRAT,
				COCKWOMBLE,
				I_BET,
				I_YA_ZNAYU_CHTO_TY_SHPION,
				LIKE_A_MINGING_PEASANT,
				MATE,
				MISTER,
				NUDGE_NUDGE,
				PARDON_MY_FRENCH,
				SIR,
				SO_GO_BACK_TO_YOUR_SEAT,
				SO_YOU_KNOW_WELL_INNIT_EH,
				TOVARISHCH,
				WHICH_MIGHT_CAUSE_DEATH,
				YOU_CHEEKY_BASTARD,
				YOU_COMMONER,
				YOU_CROSSEYED_INBRED_MUCKSPOUT,
				YOU_INBRED_TWIT,
				YOU_LYING_GIT,
				YOU_NUMPTY,
				YOU_PILLOCK,
				YOU_PITIFUL_MORTAL,
				YOU_POSH_FOPDOODLE,
				YOU_SON_OF_A_WASHERWOMAN,
				YOU_TOTTERING_FOOL_BORN_HEDGE_PIG,
				YOUNG_MAN,
				WHICH_IS_AN_ANCIENT_CHINESE_SECRET,
				SAYS_THE_FORTUNE_COOKIE,
				WHICH_MAKES_ME_STIFF,
				YOU_DICKBAG,
				AND_IM_SERIOUS,
				YEAH_BABY,
				OH_GOD_WHO_WRITES_THIS_STUFF,
				NOW_PUT_A_SOCK_IN_IT,
				AND_THATS_RACIST,
				OR_IS_IT_ABOUT_THE_WAY_I_TALK,
				AND_STOP_BEING_A_BERK,
				YOU_GINGER,
				AND_THATS_A_LOAD_OF_BOLLOCKS,
				INNIT,
				AND_ILL_STILL_HAVE_TIME_FOR_OPRAH,
				AND_IM_ALL_OUT_OF_GUM,
				AND_IVE_GOT_BALLS_OF_STEEL,
				AND_THEN_ILL_KICK_YOUR_ASS,
				NOW_SHAKE_IT_BABY,
				THATS_WHY_IM_SO_GREAT,
				AND_THE_DEAD_ONE_STILL_DREAMS_IN_RLYEH,
				AND_NOW_LET_ME_FINISH_THE_RITES,
				WHICH_WILL_MAKE_YOU_DIE_OR_GO_INSANE,
				JUST_CALL_ME_DOCTOR_EUTHANASIA,
				WHICH_SEEMED_INTUITIVE_IN_DESIGN_DOCS,
				/// <summary>
				/// Index 63, the first OBJECT row; the object block runs through index 153.
				/// </summary>
				A_BUCKET_OF_VOMIT,
				A_CHEAP_SUIT,
				A_CHEESE_SHOP,
				A_CIDER_DRINKING_CHAV,
				A_COLD_PASTY,
				A_COLD_SAUSAGE_WITHOUT_MUSTARD,
				A_CREAM_FACED_LOON,
				A_DEAD_PARROT,
				A_DUCK_HUNTER,
				A_FRIGHTENED_SCHOOLBOY,
				A_GRUNTING_SOW,
				A_HALF_EATEN_CRUMPET,
				A_HAMSTER,
				A_LAZY_OLD_CODGER,
				A_LUMBERJACK,
				A_MUPPET,
				A_PIECE_OF_BATTERED_COD,
				A_PLATYPUS,
				A_PUBLIC_LOO,
				A_RED_ARSED_BABOON,
				A_RUTTISH_FISHMONGER,
				A_STEWED_PRUNE,
				A_STRANGE_WOMAN_LYING_IN_A_POND,
				ALL_OF_THOSE_ANIMALS,
				AN_ENGLISH_PIG_DOG,
				AN_ORDINARY_PIGSTY,
				ANGRY_MOB,
				DEFENSELESS_YOUNG_MEN,
				ELDERBERRIES,
				FISH_N_CHIPS,
				HOMELESS_MANS_SOCKS,
				SATAN,
				SOME_BLOODY_MINGER,
				SOME_DIRTY_RAG,
				SOME_DOG,
				SOMEONE_INSANE,
				SPAM,
				STALINS_JOCKSTRAP,
				THE_AFRICAN_SWALLOW,
				THE_AFTERLIFE,
				THE_COMMUNISTS,
				THE_HELLS_GRANNIES_GANG,
				THE_MEANING_OF_LIFE,
				THE_NAZIS,
				THE_QUEEN,
				THE_ROYAL_FAMILY,
				THE_THING_YOU_HAD_FOR_LUNCH,
				THIS_BLOODY_PET_SHOP,
				THIS_CONVERSATION,
				THIS_LAKE,
				THIS_PARROT,
				THIS_PLACE,
				THIS_POOR_MAN,
				THIS_TRAIN,
				VODKA,
				YOU,
				YOUR_BELOVED_AUNTIE,
				YOUR_COUNTRY,
				YOUR_COUSINS_CAR,
				YOUR_FACE,
				YOUR_FATHER,
				YOUR_FAVOURITE_BOND_ACTOR,
				YOUR_FAVOURITE_COLOUR,
				YOUR_HAT,
				YOUR_HOUSE,
				YOUR_HOVERCRAFT,
				YOUR_HUSBAND,
				YOUR_LIVER,
				YOUR_MATH_TEACHER,
				YOUR_MOTHER,
				YOUR_SEAT,
				YOUR_SENSE_OF_STYLE,
				YOUR_SINS,
				YOUR_SISTER,
				YOUR_SON,
				YOUR_WIFE,
				A_HORNY_LITTLE_BUNNY,
				A_DEMONS_ASSHOLE,
				AN_ALIEN_HAMBURGER,
				THE_COZZERS,
				YOUR_KETTLE,
				YOUR_PIMPLY_ARSE,
				AN_ALIEN_BASTARD,
				HOT_BABES,
				PIGS,
				DAGON,
				LOUISIANA_SWAMP_PRIESTS,
				THAT_THING_ON_YOUR_DOORSTEP,
				THE_DEEP_ONES,
				KEBAB_MADE_OF_YOUR_MOTHER,
				KROTCHY_THE_GIANT_SCROTUM,
				/// <summary>
				/// Index 154, the first PREDICATE row; the predicate block runs through index 191.
				/// </summary>
				ACTS_LIKE,
				ADMIRES_PICTURES_OF,
				CANT_EXERCISE_BECAUSE_OF,
				CHANGES_INTO,
				DANCES_LIKE,
				DIED_BECAUSE_OF,
				DOESNT_LIKE,
				DONATED_ORGANS_FOR,
				DRUNK_WITH,
				FARTED_ON,
				HAS_A_STEAMING_ROMP_WITH,
				HAS_WORSE_HAIR_THAN,
				IS,
				LOOKS_LIKE,
				SECRETLY_ADORES,
				POSES_NUDE_FOR,
				PROBABLY_MURDERED,
				SITS_NEXT_TO,
				SMELLS_OF,
				STALKED,
				SUPPORTS,
				TASTES_LIKE,
				WANTED_TO_BE,
				WAS,
				WAS_BORN_IN,
				WAS_DEFEATED_BY,
				WORKED_WITH,
				WAS_TEABAGGED_BY,
				WAS_OWNED_BY,
				ATE_YUL_BRYNNER_WITH,
				GIVES_A_BUTCHERS_HOOK_AT,
				MADE_A_POOR_DEAL_WITH,
				ISNT_HOT_ENOUGH_FOR,
				WAS_BUTTKICKED_BY,
				READS_NECRONOMICON_WITH,
				WENT_TO_THE_MOUNTAINS_OF_MADNESS_WITH,
				PISSED_ON,
				WILL_DISEMBOWEL,
				/// <summary>
				/// Index 192, the first VERBPHRASE row; the verb-phrase block runs to the end of
				/// the enumeration at index 285.
				/// </summary>
				BELONGS_IN_ONE_OF_THOSE_CAGES,
				BOTHERS_ME,
				CAN_BE_FOUND_IN_POKEMON_GO,
				CAN_NOT_BUY_A_STAIRWAY_TO_HEAVEN,
				CANT_DANCE,
				CANT_HOLD_LIQUOR,
				CANT_TIE_A_TIE,
				DOESNT_OWN_A_COLOUR_TELLY,
				EATS_ONLY_NON_GLUTEN_LEMBAS,
				ENJOYED_BATMAN_V_SUPERMAN,
				FARTS_IN_YOUR_GENERAL_DIRECTION,
				GOES_AROUND_MURDERING_PEOPLE,
				HAS_AN_UNSIGHTLY_FACE,
				HAS_BAD_BREATH,
				HAS_BUM_CANCER,
				HAS_NO_LIFE_EXPERIENCE,
				HAS_NOT_FINISHED_PUBERTY,
				HAS_NOT_SO_MUCH_BRAIN_AS_EAR_WAX,
				HAS_ONLY_LOCAL_MULTIPLAYER,
				HAS_TINY_FEET,
				HIDES_IN_THIS_SHRUBBERY,
				IS_AN_ILL_NURTURED_WHEY_FACE,
				IS_AN_OLD_BUGGER,
				IS_AN_ORGAN_IN_YOUR_ABDOMEN,
				IS_AN_UNEDUCATED_NINCOMPOOP,
				IS_DECEASED,
				IS_DULL_AND_UGLY,
				IS_FULL_OF_EELS,
				IS_GETTING_FAT,
				IS_INTERESTED_IN_PHOTOGRAPHY,
				IS_MINGING,
				IS_NO_MORE,
				IS_NOT_A_PART_OF_EUROPE,
				IS_NOT_INTERESTING,
				IS_NOT_MIGRATORY,
				IS_NOT_MY_CREATION,
				IS_OLD,
				IS_RATHER_PLAIN,
				IS_RUDE,
				IS_SCRATCHED,
				IS_SILLY,
				IS_SINFUL,
				IS_STONE_DEAD,
				IS_VERY_NAUGHTY,
				IS_VILE,
				IS_WHERE_YOU_CAN_SIT,
				IS_WORTHLESS,
				LIKES_TO_FLASH_IN_THE_PARK,
				LOOKS_LIKE_A_DROPPED_SCONE,
				LOOKS_LIKE_A_SAD_LEMUR,
				MAKES_FUN_OF_THE_POPE,
				MAKES_ME_SICK,
				MUST_BE_FUN_AT_PARTIES,
				NEEDS_A_LIVER_TRANSPLANT,
				NEVER_PARTIED_IN_MOSCOW,
				NEVER_WATCHED_STAR_WARS,
				PLAYS_HIDDEN_OBJECT_GAMES,
				PUTS_ON_GRANNYS_CLOTHING,
				STILL_USES_WINDOWS_VISTA,
				SUCKS_AT_OVERWATCH,
				SWALLOWED_A_CHEWING_GUM,
				TALKS_TO_STRANGERS,
				TELLS_DIRTY_JOKES_AT_FUNERALS,
				VOMITS_AFTER_DRINKING_VODKA,
				WALKS_SILLY,
				WAS_BURNT_LIKE_A_WITCH,
				WAS_IN_JAIL,
				WEARS_SECOND_HAND_CLOTHES,
				WILL_ALWAYS_BE_ALONE,
				WILL_BE_DAMNED_FOR_ETERNITY,
				WILL_MURDER_FOR_A_SEAT_RESERVATION,
				WILL_REINCARNATE_AS_A_PIGEON,
				WILL_SOON_KICK_THE_BUCKET,
				WANTS_SOME_WANG,
				BRINGS_INSULTS_TO_A_SWORDFIGHT,
				MOVES_LIKE_A_PREGNANT_YAK,
				WILL_BE_CHOPPED_TO_BITS,
				IS_AFRAID_OF_MY_MINIGUN,
				IS_NOT_SERIOUS,
				CAN_LICK_MY_LEAD,
				IS_RACIST,
				SENDS_YOU_WARMEST_POTS_AND_DISHES,
				USED_TO_STEAL_FROM_ORPHANS,
				GOT_STUCK_IN_DEVELOPMENT_FOREVER,
				NEVER_RIPPED_OFF_ANY_HEAD,
				IS_TOO_YOUNG_TO_REMEMBER_ME,
				HAD_TOO_MUCH_OF_FUNGI_FROM_YUGGOTH,
				NEVER_HEARD_THE_CALL_OF_CTHULHU,
				GETS_TURNED_ON_BY_TENTACLES,
				IS_GONNA_BURST_WITH_PISS,
				IS_FEELING_A_LITTLE_PSYCHOTIC_THIS_MORNING,
				SIGNED_MY_PETITION,
				FOUND_A_NEW_APPLICATION_FOR_A_CATS_BUTT,
				/// <summary>
				/// Last member, value 285. Rows holds 286 entries, so this is the highest index any
				/// lookup can reach.
				/// </summary>
				LIKES_RUNNING_WITH_SCISSORS,
		}
		
		/// <summary>
		/// Spells the rowIds members as strings, one per member and in the same order, so
		/// rowNames[(int)id] equals id.ToString(); for example rowNames[3] is
		/// "AND_EVERYBODY_KNOWS_THAT". The string lookups below go through Enum.Parse and do not
		/// read this array. Any edit to the enumeration needs the same edit here to keep the two
		/// aligned.
		/// </summary>
		public string[] rowNames = new string[]{  "AND",
		"CONTINUATION",
		"BLA_BLA",
		"AND_EVERYBODY_KNOWS_THAT",
		"AND_I_DAMN_YOU",
		"AND_I_DONT_LOVE_YOU",
		"AND_I_HAVE_PROOF",
		"AND_ITS_SCIENTIFICALLY_PROVEN",
		"AND_PISS_OFF",
		"AND_YOU_CANT_DENY_IT",
		"AND_YOU_KNOW_ITS_TRUE",
		"BECAUSE_I_DONT_EXIST",
		"BECAUSE_YOU_ARE_A_SPOILED_BRAT",
		"COCKWOMBLE",
		"I_BET",
		"I_YA_ZNAYU_CHTO_TY_SHPION",
		"LIKE_A_MINGING_PEASANT",
		"MATE",
		"MISTER",
		"NUDGE_NUDGE",
		"PARDON_MY_FRENCH",
		"SIR",
		"SO_GO_BACK_TO_YOUR_SEAT",
		"SO_YOU_KNOW_WELL_INNIT_EH",
		"TOVARISHCH",
		"WHICH_MIGHT_CAUSE_DEATH",
		"YOU_CHEEKY_BASTARD",
		"YOU_COMMONER",
		"YOU_CROSSEYED_INBRED_MUCKSPOUT",
		"YOU_INBRED_TWIT",
		"YOU_LYING_GIT",
		"YOU_NUMPTY",
		"YOU_PILLOCK",
		"YOU_PITIFUL_MORTAL",
		"YOU_POSH_FOPDOODLE",
		"YOU_SON_OF_A_WASHERWOMAN",
		"YOU_TOTTERING_FOOL_BORN_HEDGE_PIG",
		"YOUNG_MAN",
		"WHICH_IS_AN_ANCIENT_CHINESE_SECRET",
		"SAYS_THE_FORTUNE_COOKIE",
		"WHICH_MAKES_ME_STIFF",
		"YOU_DICKBAG",
		"AND_IM_SERIOUS",
		"YEAH_BABY",
		"OH_GOD_WHO_WRITES_THIS_STUFF",
		"NOW_PUT_A_SOCK_IN_IT",
		"AND_THATS_RACIST",
		"OR_IS_IT_ABOUT_THE_WAY_I_TALK",
		"AND_STOP_BEING_A_BERK",
		"YOU_GINGER",
		"AND_THATS_A_LOAD_OF_BOLLOCKS",
		"INNIT",
		"AND_ILL_STILL_HAVE_TIME_FOR_OPRAH",
		"AND_IM_ALL_OUT_OF_GUM",
		"AND_IVE_GOT_BALLS_OF_STEEL",
		"AND_THEN_ILL_KICK_YOUR_ASS",
		"NOW_SHAKE_IT_BABY",
		"THATS_WHY_IM_SO_GREAT",
		"AND_THE_DEAD_ONE_STILL_DREAMS_IN_RLYEH",
		"AND_NOW_LET_ME_FINISH_THE_RITES",
		"WHICH_WILL_MAKE_YOU_DIE_OR_GO_INSANE",
		"JUST_CALL_ME_DOCTOR_EUTHANASIA",
		"WHICH_SEEMED_INTUITIVE_IN_DESIGN_DOCS",
		"A_BUCKET_OF_VOMIT",
		"A_CHEAP_SUIT",
		"A_CHEESE_SHOP",
		"A_CIDER_DRINKING_CHAV",
		"A_COLD_PASTY",
		"A_COLD_SAUSAGE_WITHOUT_MUSTARD",
		"A_CREAM_FACED_LOON",
		"A_DEAD_PARROT",
		"A_DUCK_HUNTER",
		"A_FRIGHTENED_SCHOOLBOY",
		"A_GRUNTING_SOW",
		"A_HALF_EATEN_CRUMPET",
		"A_HAMSTER",
		"A_LAZY_OLD_CODGER",
		"A_LUMBERJACK",
		"A_MUPPET",
		"A_PIECE_OF_BATTERED_COD",
		"A_PLATYPUS",
		"A_PUBLIC_LOO",
		"A_RED_ARSED_BABOON",
		"A_RUTTISH_FISHMONGER",
		"A_STEWED_PRUNE",
		"A_STRANGE_WOMAN_LYING_IN_A_POND",
		"ALL_OF_THOSE_ANIMALS",
		"AN_ENGLISH_PIG_DOG",
		"AN_ORDINARY_PIGSTY",
		"ANGRY_MOB",
		"DEFENSELESS_YOUNG_MEN",
		"ELDERBERRIES",
		"FISH_N_CHIPS",
		"HOMELESS_MANS_SOCKS",
		"SATAN",
		"SOME_BLOODY_MINGER",
		"SOME_DIRTY_RAG",
		"SOME_DOG",
		"SOMEONE_INSANE",
		"SPAM",
		"STALINS_JOCKSTRAP",
		"THE_AFRICAN_SWALLOW",
		"THE_AFTERLIFE",
		"THE_COMMUNISTS",
		"THE_HELLS_GRANNIES_GANG",
		"THE_MEANING_OF_LIFE",
		"THE_NAZIS",
		"THE_QUEEN",
		"THE_ROYAL_FAMILY",
		"THE_THING_YOU_HAD_FOR_LUNCH",
		"THIS_BLOODY_PET_SHOP",
		"THIS_CONVERSATION",
		"THIS_LAKE",
		"THIS_PARROT",
		"THIS_PLACE",
		"THIS_POOR_MAN",
		"THIS_TRAIN",
		"VODKA",
		"YOU",
		"YOUR_BELOVED_AUNTIE",
		"YOUR_COUNTRY",
		"YOUR_COUSINS_CAR",
		"YOUR_FACE",
		"YOUR_FATHER",
		"YOUR_FAVOURITE_BOND_ACTOR",
		"YOUR_FAVOURITE_COLOUR",
		"YOUR_HAT",
		"YOUR_HOUSE",
		"YOUR_HOVERCRAFT",
		"YOUR_HUSBAND",
		"YOUR_LIVER",
		"YOUR_MATH_TEACHER",
		"YOUR_MOTHER",
		"YOUR_SEAT",
		"YOUR_SENSE_OF_STYLE",
		"YOUR_SINS",
		"YOUR_SISTER",
		"YOUR_SON",
		"YOUR_WIFE",
		"A_HORNY_LITTLE_BUNNY",
		"A_DEMONS_ASSHOLE",
		"AN_ALIEN_HAMBURGER",
		"THE_COZZERS",
		"YOUR_KETTLE",
		"YOUR_PIMPLY_ARSE",
		"AN_ALIEN_BASTARD",
		"HOT_BABES",
		"PIGS",
		"DAGON",
		"LOUISIANA_SWAMP_PRIESTS",
		"THAT_THING_ON_YOUR_DOORSTEP",
		"THE_DEEP_ONES",
		"KEBAB_MADE_OF_YOUR_MOTHER",
		"KROTCHY_THE_GIANT_SCROTUM",
		"ACTS_LIKE",
		"ADMIRES_PICTURES_OF",
		"CANT_EXERCISE_BECAUSE_OF",
		"CHANGES_INTO",
		"DANCES_LIKE",
		"DIED_BECAUSE_OF",
		"DOESNT_LIKE",
		"DONATED_ORGANS_FOR",
		"DRUNK_WITH",
		"FARTED_ON",
		"HAS_A_STEAMING_ROMP_WITH",
		"HAS_WORSE_HAIR_THAN",
		"IS",
		"LOOKS_LIKE",
		"SECRETLY_ADORES",
		"POSES_NUDE_FOR",
		"PROBABLY_MURDERED",
		"SITS_NEXT_TO",
		"SMELLS_OF",
		"STALKED",
		"SUPPORTS",
		"TASTES_LIKE",
		"WANTED_TO_BE",
		"WAS",
		"WAS_BORN_IN",
		"WAS_DEFEATED_BY",
		"WORKED_WITH",
		"WAS_TEABAGGED_BY",
		"WAS_OWNED_BY",
		"ATE_YUL_BRYNNER_WITH",
		"GIVES_A_BUTCHERS_HOOK_AT",
		"MADE_A_POOR_DEAL_WITH",
		"ISNT_HOT_ENOUGH_FOR",
		"WAS_BUTTKICKED_BY",
		"READS_NECRONOMICON_WITH",
		"WENT_TO_THE_MOUNTAINS_OF_MADNESS_WITH",
		"PISSED_ON",
		"WILL_DISEMBOWEL",
		"BELONGS_IN_ONE_OF_THOSE_CAGES",
		"BOTHERS_ME",
		"CAN_BE_FOUND_IN_POKEMON_GO",
		"CAN_NOT_BUY_A_STAIRWAY_TO_HEAVEN",
		"CANT_DANCE",
		"CANT_HOLD_LIQUOR",
		"CANT_TIE_A_TIE",
		"DOESNT_OWN_A_COLOUR_TELLY",
		"EATS_ONLY_NON_GLUTEN_LEMBAS",
		"ENJOYED_BATMAN_V_SUPERMAN",
		"FARTS_IN_YOUR_GENERAL_DIRECTION",
		"GOES_AROUND_MURDERING_PEOPLE",
		"HAS_AN_UNSIGHTLY_FACE",
		"HAS_BAD_BREATH",
		"HAS_BUM_CANCER",
		"HAS_NO_LIFE_EXPERIENCE",
		"HAS_NOT_FINISHED_PUBERTY",
		"HAS_NOT_SO_MUCH_BRAIN_AS_EAR_WAX",
		"HAS_ONLY_LOCAL_MULTIPLAYER",
		"HAS_TINY_FEET",
		"HIDES_IN_THIS_SHRUBBERY",
		"IS_AN_ILL_NURTURED_WHEY_FACE",
		"IS_AN_OLD_BUGGER",
		"IS_AN_ORGAN_IN_YOUR_ABDOMEN",
		"IS_AN_UNEDUCATED_NINCOMPOOP",
		"IS_DECEASED",
		"IS_DULL_AND_UGLY",
		"IS_FULL_OF_EELS",
		"IS_GETTING_FAT",
		"IS_INTERESTED_IN_PHOTOGRAPHY",
		"IS_MINGING",
		"IS_NO_MORE",
		"IS_NOT_A_PART_OF_EUROPE",
		"IS_NOT_INTERESTING",
		"IS_NOT_MIGRATORY",
		"IS_NOT_MY_CREATION",
		"IS_OLD",
		"IS_RATHER_PLAIN",
		"IS_RUDE",
		"IS_SCRATCHED",
		"IS_SILLY",
		"IS_SINFUL",
		"IS_STONE_DEAD",
		"IS_VERY_NAUGHTY",
		"IS_VILE",
		"IS_WHERE_YOU_CAN_SIT",
		"IS_WORTHLESS",
		"LIKES_TO_FLASH_IN_THE_PARK",
		"LOOKS_LIKE_A_DROPPED_SCONE",
		"LOOKS_LIKE_A_SAD_LEMUR",
		"MAKES_FUN_OF_THE_POPE",
		"MAKES_ME_SICK",
		"MUST_BE_FUN_AT_PARTIES",
		"NEEDS_A_LIVER_TRANSPLANT",
		"NEVER_PARTIED_IN_MOSCOW",
		"NEVER_WATCHED_STAR_WARS",
		"PLAYS_HIDDEN_OBJECT_GAMES",
		"PUTS_ON_GRANNYS_CLOTHING",
		"STILL_USES_WINDOWS_VISTA",
		"SUCKS_AT_OVERWATCH",
		"SWALLOWED_A_CHEWING_GUM",
		"TALKS_TO_STRANGERS",
		"TELLS_DIRTY_JOKES_AT_FUNERALS",
		"VOMITS_AFTER_DRINKING_VODKA",
		"WALKS_SILLY",
		"WAS_BURNT_LIKE_A_WITCH",
		"WAS_IN_JAIL",
		"WEARS_SECOND_HAND_CLOTHES",
		"WILL_ALWAYS_BE_ALONE",
		"WILL_BE_DAMNED_FOR_ETERNITY",
		"WILL_MURDER_FOR_A_SEAT_RESERVATION",
		"WILL_REINCARNATE_AS_A_PIGEON",
		"WILL_SOON_KICK_THE_BUCKET",
		"WANTS_SOME_WANG",
		"BRINGS_INSULTS_TO_A_SWORDFIGHT",
		"MOVES_LIKE_A_PREGNANT_YAK",
		"WILL_BE_CHOPPED_TO_BITS",
		"IS_AFRAID_OF_MY_MINIGUN",
		"IS_NOT_SERIOUS",
		"CAN_LICK_MY_LEAD",
		"IS_RACIST",
		"SENDS_YOU_WARMEST_POTS_AND_DISHES",
		"USED_TO_STEAL_FROM_ORPHANS",
		"GOT_STUCK_IN_DEVELOPMENT_FOREVER",
		"NEVER_RIPPED_OFF_ANY_HEAD",
		"IS_TOO_YOUNG_TO_REMEMBER_ME",
		"HAD_TOO_MUCH_OF_FUNGI_FROM_YUGGOTH",
		"NEVER_HEARD_THE_CALL_OF_CTHULHU",
		"GETS_TURNED_ON_BY_TENTACLES",
		"IS_GONNA_BURST_WITH_PISS",
		"IS_FEELING_A_LITTLE_PSYCHOTIC_THIS_MORNING",
		"SIGNED_MY_PETITION",
		"FOUND_A_NEW_APPLICATION_FOR_A_CATS_BUTT",
		"LIKES_RUNNING_WITH_SCISSORS" };
		
		/// <summary>
		/// Filled only by the private constructor, 286 rows in rowIds order. The lookups index it
		/// directly, so calling Add, Insert, Remove or Sort on this public list shifts positions
		/// and makes an id return a different row or fall off the end.
		/// </summary>
		public List<AtomsListRow> Rows = new List<AtomsListRow>();
		
    /// <summary>
    /// Holder class for the lazily built singleton. The AtomsList instance is created by this
    /// class's type initializer, not by AtomsList's, so building the 286 rows waits until Instance
    /// is first read.
    /// </summary>
    private class NestedAtomsList
    {
		/// <summary>
		/// An explicit static constructor, even an empty one, makes the runtime initialize
		/// NestedAtomsList exactly when one of its members is first used. Without it the runtime
		/// may run the field initializer at an earlier point of its choosing, and the table could
		/// be built before anyone asks for it.
		/// </summary>
		static NestedAtomsList() {}
        /// <summary>
        /// The runtime runs a type initializer once per application domain, so the rows are built
        /// one time and the same object is shared by every caller of Instance.
        /// </summary>
        internal static readonly AtomsList instance = new AtomsList();
	}
	public static AtomsList Instance
    {
    	// The first read triggers the private constructor and pays for building the whole table;
    	// later reads return the same object without rebuilding.
    	get {return NestedAtomsList.instance;}
    }

		/// <summary>
		/// Builds every row eagerly, in enum order. Each Add must sit at the index of its rowIds
		/// member: the fourth call (index 3) adds AND_EVERYBODY_KNOWS_THAT, matching
		/// rowIds.AND_EVERYBODY_KNOWS_THAT == 3. The first argument of each row repeats the id
		/// name, so a misplaced line shows up when that argument is compared with rowNames at the
		/// same index.
		/// </summary>
		private AtomsList() 
		{
				// Each row receives 13 strings, numeric-looking ones included. Nothing here checks
				// or converts them, so any conversion happens inside AtomsListRow. In this row the
				// second and third columns both hold "and", and the fourth names the row kind,
				// CONNECTOR.
				Rows.Add(new AtomsListRow("AND", "and", "and", "CONNECTOR", "", "", "", "0", "", "", "", "50", "1.01"));
				// The kind column here repeats the id name, CONTINUATION. The text is a single
				// ellipsis character in parentheses, not three dots.
				Rows.Add(new AtomsListRow("CONTINUATION", "(…)", "(…)", "CONTINUATION", "", "", "", "0", "", "", "", "30", "1.01"));
				// The only row of kind FAIL. Like the other two rows before the finishers, it
				// fills both the second and third columns with the same text.
				Rows.Add(new AtomsListRow("BLA_BLA", "eey ... uhnn...", "eey ... uhnn...", "FAIL", "", "", "", "0", "", "", "", "10", "1.01"));
				// In the FINISHER block (indexes 3 to 62) the third column is always empty. The
				// eighth column is a small count from 3 to 6, while rows of every other kind carry
				// "0" there. The seventh column, when filled, holds one tag such as "EGO".
				Rows.Add(new AtomsListRow("AND_EVERYBODY_KNOWS_THAT", "and everybody knows that!", "", "FINISHER", "", "", "EGO", "4", "", "", "", "8", "1.01"));
				// The eleventh column holds a short label shared by groups of rows across several
				// kinds; this one recurs on other finishers, objects and verb phrases. Rows with
				// no label leave it as an empty string rather than omitting it.
				Rows.Add(new AtomsListRow("AND_I_DAMN_YOU", "and I damn you!", "", "FINISHER", "", "", "", "5", "", "", "God", "7", "1.01"));
				Rows.Add(new AtomsListRow("AND_I_DONT_LOVE_YOU", "and I don't love you!", "", "FINISHER", "", "", "EGO", "5", "", "", "God", "2", "1.01"));
				Rows.Add(new AtomsListRow("AND_I_HAVE_PROOF", "and i have proof!", "", "FINISHER", "", "", "", "5", "", "", "", "8", "1.01"));
				Rows.Add(new AtomsListRow("AND_ITS_SCIENTIFICALLY_PROVEN", "and it's scientifically proven!", "", "FINISHER", "", "", "", "5", "", "", "", "2", "1.01"));
				// The eighth column reaches its highest value, 6, on this row and on a handful of
				// other finishers. The twelfth column here is 1, the lowest value any row carries
				// apart from a single 0 among the objects.
				Rows.Add(new AtomsListRow("AND_PISS_OFF", "and piss off!", "", "FINISHER", "", "", "", "6", "", "", "", "1", "1.01"));
				Rows.Add(new AtomsListRow("AND_YOU_CANT_DENY_IT", "and you can't deny it!", "", "FINISHER", "", "", "", "5", "", "", "", "8", "1.01"));
				Rows.Add(new AtomsListRow("AND_YOU_KNOW_ITS_TRUE", "and you know it's true!", "", "FINISHER", "", "", "", "4", "", "", "", "8", "1.01"));
				Rows.Add(new AtomsListRow("BECAUSE_I_DONT_EXIST", "because I don't exist!", "", "FINISHER", "", "", "REALITY", "5", "", "", "God", "2", "1.01"));
				Rows.Add(new AtomsListRow("BECAUSE_YOU_ARE_A_SPOILED_BRAT", "because you are a spoiled brat!", "", "FINISHER", "", "", "", "5", "", "", "Margaret", "7", "1.01"));
				Rows.Add(new AtomsListRow("COCKWOMBLE", "cockwomble!", "", "FINISHER", "", "", "", "5", "", "", "John", "2", "1.01"));
				// The lowest eighth-column value among the finishers, 3, appears only on this row.
				Rows.Add(new AtomsListRow("I_BET", "i bet!", "", "FINISHER", "", "", "", "3", "", "", "", "7", "1.01"));
				Rows.Add(new AtomsListRow("I_YA_ZNAYU_CHTO_TY_SHPION", "i ya znayu, chto ty shpion!", "", "FINISHER", "", "", "", "5", "", "", "Juri", "2", "1.01"));
				// When the seventh column lists several tags they are joined by '|' with no
				// spaces, as in "ORIGIN|WEALTH". Splitting on '|' yields each tag, and an empty
				// column yields a single empty string.
				Rows.Add(new AtomsListRow("LIKE_A_MINGING_PEASANT", "like a minging peasant!", "", "FINISHER", "", "", "ORIGIN|WEALTH", "5", "", "", "", "2", "1.01"));
				// The ninth column is filled on only six rows, all of them finishers, and each
				// gives a second wording of the same phrase: here "honey!" beside "mate!". The
				// other 280 rows pass an empty string, which any reader of this column must
				// handle.
				Rows.Add(new AtomsListRow("MATE", "mate!", "", "FINISHER", "", "", "", "5", "honey!", "", "", "8", "1.01"));
				Rows.Add(new AtomsListRow("MISTER", "mister!", "", "FINISHER", "", "", "", "4", "lady!", "", "", "8", "1.01"));
				Rows.Add(new AtomsListRow("NUDGE_NUDGE", "nudge nudge!", "", "FINISHER", "", "", "", "6", "", "", "", "3", "1.01"));
				Rows.Add(new AtomsListRow("PARDON_MY_FRENCH", "pardon my french!", "", "FINISHER", "", "", "", "5", "", "", "", "7", "1.01"));
				// The ninth-column text uses a typographic apostrophe, not the ASCII one used
				// elsewhere, so the same word can differ between columns at the character level.
				Rows.Add(new AtomsListRow("SIR", "sir!", "", "FINISHER", "", "", "", "5", "ma’am!", "", "", "7", "1.01"));
				// The tenth column carries a label such as "Train", "Hospital", "Parrot", "Lake"
				// or "Heaven" on some finishers, objects, predicates and verb phrases, and is
				// empty elsewhere. Rows sharing a label can sit in different kinds: this finisher,
				// THIS_TRAIN, YOUR_SEAT, SITS_NEXT_TO, IS_WHERE_YOU_CAN_SIT and
				// WILL_MURDER_FOR_A_SEAT_RESERVATION all carry "Train".
				Rows.Add(new AtomsListRow("SO_GO_BACK_TO_YOUR_SEAT", "so go back to your seat!", "", "FINISHER", "", "", "", "4", "", "Train", "", "7", "1.01"));
				Rows.Add(new AtomsListRow("SO_YOU_KNOW_WELL_INNIT_EH", "so you know, well, innit, eh?!", "", "FINISHER", "", "", "", "5", "", "", "Margaret", "2", "1.01"));
				Rows.Add(new AtomsListRow("TOVARISHCH", "tovarishch!", "", "FINISHER", "", "", "", "5", "", "", "Juri", "15", "1.01"));
				Rows.Add(new AtomsListRow("WHICH_MIGHT_CAUSE_DEATH", "which might cause death!", "", "FINISHER", "", "", "", "4", "", "Hospital", "", "7", "1.01"));
				Rows.Add(new AtomsListRow("YOU_CHEEKY_BASTARD", "you cheeky bastard!", "", "FINISHER", "", "", "", "5", "you cheeky bint!", "", "John", "7", "1.01"));
				Rows.Add(new AtomsListRow("YOU_COMMONER", "you commoner!", "", "FINISHER", "", "", "ORIGIN|WEALTH", "4", "", "", "", "7", "1.01"));
				Rows.Add(new AtomsListRow("YOU_CROSSEYED_INBRED_MUCKSPOUT", "you cross-eyed, inbred muckspout!", "", "FINISHER", "", "", "", "5", "", "", "Oldtimer", "7", "1.01"));
				Rows.Add(new AtomsListRow("YOU_INBRED_TWIT", "you inbred twit!", "", "FINISHER", "ORIGIN", "", "", "6", "", "", "", "3", "1.01"));
				Rows.Add(new AtomsListRow("YOU_LYING_GIT", "you lying git!", "", "FINISHER", "", "", "", "4", "", "", "", "7", "1.01"));
				Rows.Add(new AtomsListRow("YOU_NUMPTY", "you numpty!", "", "FINISHER", "", "", "", "5", "", "", "John", "7", "1.01"));
				Rows.Add(new AtomsListRow("YOU_PILLOCK", "you pillock!", "", "FINISHER", "", "", "", "5", "", "", "John", "3", "1.01"));
				Rows.Add(new AtomsListRow("YOU_PITIFUL_MORTAL", "you pitiful mortal!", "", "FINISHER", "", "", "WEAKNESS|REALITY", "5", "", "", "God", "8", "1.01"));
				Rows.Add(new AtomsListRow("YOU_POSH_FOPDOODLE", "you posh fopdoodle!", "", "FINISHER", "", "", "WEALTH", "5", "", "", "John", "7", "1.01"));
				// One of the few finishers whose ninth column holds a longer variant, here
				// swapping one word of the phrase rather than replacing the whole phrase.
				Rows.Add(new AtomsListRow("YOU_SON_OF_A_WASHERWOMAN", "you son of a washerwoman!", "", "FINISHER", "", "", "WEALTH", "6", "you daughter of a washerwoman!", "", "", "1", "1.01"));
				Rows.Add(new AtomsListRow("YOU_TOTTERING_FOOL_BORN_HEDGE_PIG", "you tottering fool-born hedge-pig!", "", "FINISHER", "", "", "", "5", "", "", "Oldtimer", "7", "1.01"));
				Rows.Add(new AtomsListRow("YOUNG_MAN", "young man!", "", "FINISHER", "", "", "", "5", "young lady!", "", "Margaret", "7", "1.01"));
				Rows.Add(new AtomsListRow("WHICH_IS_AN_ANCIENT_CHINESE_SECRET", "which is an ancient Chinese secret!", "", "FINISHER", "", "", "", "5", "", "", "LoWang", "10", "1.01"));
				Rows.Add(new AtomsListRow("SAYS_THE_FORTUNE_COOKIE", "says the fortune cookie!", "", "FINISHER", "", "", "", "5", "", "", "LoWang", "20", "1.01"));
				Rows.Add(new AtomsListRow("WHICH_MAKES_ME_STIFF", "which makes me stiff!", "", "FINISHER", "", "", "", "5", "", "", "LoWang", "2", "1.01"));
				Rows.Add(new AtomsListRow("YOU_DICKBAG", "you dickbag!", "", "FINISHER", "", "", "", "5", "", "", "LoWang", "2", "1.01"));
				Rows.Add(new AtomsListRow("AND_IM_SERIOUS", "and I'm Serious!", "", "FINISHER", "", "", "", "5", "", "", "Sam", "15", "1.01"));
				Rows.Add(new AtomsListRow("YEAH_BABY", "yeah baby!", "", "FINISHER", "", "", "", "5", "", "", "Sam", "10", "1.01"));
				Rows.Add(new AtomsListRow("OH_GOD_WHO_WRITES_THIS_STUFF", "oh God, who writes this stuff?!", "", "FINISHER", "", "", "", "5", "", "", "Sam", "2", "1.01"));
				Rows.Add(new AtomsListRow("NOW_PUT_A_SOCK_IN_IT", "now put a sock in it!", "", "FINISHER", "", "", "", "5", "", "", "Sam", "10", "1.01"));
				Rows.Add(new AtomsListRow("AND_THATS_RACIST", "and that's racist!", "", "FINISHER", "", "", "SERIOUS|REALITY", "6", "", "", "Albert", "10", "1.01"));
				Rows.Add(new AtomsListRow("OR_IS_IT_ABOUT_THE_WAY_I_TALK", "or is it about the way I talk?!", "", "FINISHER", "", "", "", "5", "", "", "Albert", "15", "1.01"));
				Rows.Add(new AtomsListRow("AND_STOP_BEING_A_BERK", "and stop being a berk!", "", "FINISHER", "", "", "", "5", "", "", "Albert", "15", "1.01"));
				Rows.Add(new AtomsListRow("YOU_GINGER", "you ginger!", "", "FINISHER", "", "", "ORIGIN", "5", "", "", "Albert", "10", "1.01"));
				Rows.Add(new AtomsListRow("AND_THATS_A_LOAD_OF_BOLLOCKS", "and that's a load of bollocks!", "", "FINISHER", "", "", "", "5", "", "", "Albert", "10", "1.01"));
				Rows.Add(new AtomsListRow("INNIT", "innit?!", "", "FINISHER", "", "", "", "4", "", "", "Albert", "15", "1.01"));
				Rows.Add(new AtomsListRow("AND_ILL_STILL_HAVE_TIME_FOR_OPRAH", "and I'll still have time for Oprah!", "", "FINISHER", "", "", "", "5", "", "", "Duke", "10", "1.01"));
				Rows.Add(new AtomsListRow("AND_IM_ALL_OUT_OF_GUM", "and I'm all out of gum!", "", "FINISHER", "", "", "", "5", "", "", "Duke", "15", "1.01"));
				Rows.Add(new AtomsListRow("AND_IVE_GOT_BALLS_OF_STEEL", "and I've got balls of steel!", "", "FINISHER", "", "", "", "5", "", "", "Duke", "10", "1.01"));
				Rows.Add(new AtomsListRow("AND_THEN_ILL_KICK_YOUR_ASS", "and then I'll kick your ass!", "", "FINISHER", "", "", "", "5", "", "", "Duke", "10", "1.01"));
				Rows.Add(new AtomsListRow("NOW_SHAKE_IT_BABY", "now shake it baby!", "", "FINISHER", "", "", "", "6", "", "", "Duke", "10", "1.01"));
				Rows.Add(new AtomsListRow("THATS_WHY_IM_SO_GREAT", "that's why I'm so great!", "", "FINISHER", "", "", "", "5", "", "", "Duke", "15", "1.01"));
				// The last column reads "1.03" here instead of the "1.01" of the rows above.
				// Within each kind, rows with the same value in this column sit together at the
				// end of the block: among finishers, "1.03" covers indexes 58 to 60 and "1.04"
				// indexes 61 and 62.
				Rows.Add(new AtomsListRow("AND_THE_DEAD_ONE_STILL_DREAMS_IN_RLYEH", "and the Dead One still dreams in R'lyeh!", "", "FINISHER", "", "", "", "6", "", "", "Lovecraft", "25", "1.03"));
				Rows.Add(new AtomsListRow("AND_NOW_LET_ME_FINISH_THE_RITES", "and now let me finish the Rites!", "", "FINISHER", "", "", "", "5", "", "", "Lovecraft", "35", "1.03"));
				Rows.Add(new AtomsListRow("WHICH_WILL_MAKE_YOU_DIE_OR_GO_INSANE", "which will make you die or go insane!", "", "FINISHER", "", "", "", "5", "", "", "Lovecraft", "35", "1.03"));
				// The twelfth column, 50, ties with the CONNECTOR row for the largest value any
				// row gives there. The seventh column carries the single tag "AGE".
				Rows.Add(new AtomsListRow("JUST_CALL_ME_DOCTOR_EUTHANASIA", "just call me Doctor Euthanasia!", "", "FINISHER", "", "", "AGE", "6", "", "", "PostalDude", "50", "1.04"));
				Rows.Add(new AtomsListRow("WHICH_SEEMED_INTUITIVE_IN_DESIGN_DOCS", "which seemed intuitive in design docs!", "", "FINISHER", "", "", "", "6", "", "", "PostalDude", "35", "1.04"));
				// In the OBJECT block (indexes 63 to 153) the fifth column is THING, PERSON or
				// PLACE, alone or with a _GROSS or _CLOSE suffix. The sixth column usually holds a
				// shortened wording, here "vomit" for "a bucket of vomit". The eighth column is
				// "0" throughout the block.
				Rows.Add(new AtomsListRow("A_BUCKET_OF_VOMIT", "a bucket of vomit", "", "OBJECT", "THING_GROSS", "vomit", "", "0", "", "", "Fatman", "10", "1.01"));
				Rows.Add(new AtomsListRow("A_CHEAP_SUIT", "a cheap suit", "", "OBJECT", "THING", "cheap suit", "STYLE|WEALTH", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("A_CHEESE_SHOP", "a cheese shop", "", "OBJECT", "PLACE_GROSS", "cheese shop", "", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("A_CIDER_DRINKING_CHAV", "a cider-drinking chav", "", "OBJECT", "PERSON_GROSS", "cider-drinking chav", "", "0", "", "", "John", "10", "1.01"));
				Rows.Add(new AtomsListRow("A_COLD_PASTY", "a cold pasty", "", "OBJECT", "THING", "cold pasty", "", "0", "", "", "Fatman", "10", "1.01"));
				Rows.Add(new AtomsListRow("A_COLD_SAUSAGE_WITHOUT_MUSTARD", "a cold sausage without mustard", "", "OBJECT", "THING_GROSS", "cold sausage", "", "0", "", "", "Fatman", "5", "1.01"));
				Rows.Add(new AtomsListRow("A_CREAM_FACED_LOON", "a cream-faced loon", "", "OBJECT", "PERSON_GROSS", "cream-faced loon", "", "0", "", "", "Oldtimer", "10", "1.01"));
				// Object rows can carry a tenth-column label too, here "Parrot", shared with
				// ALL_OF_THOSE_ANIMALS, THIS_BLOODY_PET_SHOP, THIS_PARROT and
				// BELONGS_IN_ONE_OF_THOSE_CAGES.
				Rows.Add(new AtomsListRow("A_DEAD_PARROT", "a dead parrot", "", "OBJECT", "THING_GROSS", "dead parrot", "", "0", "", "Parrot", "", "20", "1.01"));
				Rows.Add(new AtomsListRow("A_DUCK_HUNTER", "a duck hunter", "", "OBJECT", "PERSON", "duck hunter", "", "0", "", "Lake", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("A_FRIGHTENED_SCHOOLBOY", "a frightened schoolboy", "", "OBJECT", "PERSON", "schoolboy", "WEAKNESS", "0", "", "", "", "12", "1.01"));
				Rows.Add(new AtomsListRow("A_GRUNTING_SOW", "a grunting sow", "", "OBJECT", "THING_GROSS", "grunting sow", "FAT", "0", "", "", "", "7", "1.01"));
				Rows.Add(new AtomsListRow("A_HALF_EATEN_CRUMPET", "a half-eaten crumpet", "", "OBJECT", "THING", "crumpet", "", "0", "", "", "Fatman", "5", "1.01"));
				Rows.Add(new AtomsListRow("A_HAMSTER", "a hamster", "", "OBJECT", "THING", "hamster", "", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("A_LAZY_OLD_CODGER", "a lazy old codger", "", "OBJECT", "PERSON_GROSS", "old codger", "", "0", "", "", "John", "10", "1.01"));
				Rows.Add(new AtomsListRow("A_LUMBERJACK", "a lumberjack", "", "OBJECT", "PERSON", "lumberjack", "", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("A_MUPPET", "a muppet", "", "OBJECT", "PERSON_GROSS", "muppet", "", "0", "", "", "", "4", "1.01"));
				Rows.Add(new AtomsListRow("A_PIECE_OF_BATTERED_COD", "a piece of battered cod", "", "OBJECT", "THING", "battered cod", "", "0", "", "", "Fatman", "10", "1.01"));
				Rows.Add(new AtomsListRow("A_PLATYPUS", "a platypus", "", "OBJECT", "THING", "platypus", "", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("A_PUBLIC_LOO", "a public loo", "", "OBJECT", "PLACE_GROSS", "public loo", "", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("A_RED_ARSED_BABOON", "a red-arsed baboon", "", "OBJECT", "THING_GROSS", "baboon", "", "0", "", "", "", "1", "1.01"));
				Rows.Add(new AtomsListRow("A_RUTTISH_FISHMONGER", "a ruttish fishmonger", "", "OBJECT", "PERSON_GROSS", "ruttish fishmonger", "", "0", "", "", "Oldtimer", "10", "1.01"));
				Rows.Add(new AtomsListRow("A_STEWED_PRUNE", "a stewed prune", "", "OBJECT", "PERSON_GROSS", "stewed prune", "", "0", "", "", "Oldtimer", "10", "1.01"));
				Rows.Add(new AtomsListRow("A_STRANGE_WOMAN_LYING_IN_A_POND", "a strange woman lying in a pond", "", "OBJECT", "PERSON_GROSS", "strange woman", "", "0", "", "", "", "1", "1.01"));
				// Some objects leave the second column empty and put their wording in the third
				// column instead, as here and on DEFENSELESS_YOUNG_MEN, ELDERBERRIES,
				// THE_COMMUNISTS, YOU and others. VODKA fills both. Code that builds text from an
				// object cannot rely on the second column being filled.
				Rows.Add(new AtomsListRow("ALL_OF_THOSE_ANIMALS", "", "all of those animals", "OBJECT", "THING", "animals", "", "0", "", "Parrot", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("AN_ENGLISH_PIG_DOG", "an English pig dog", "", "OBJECT", "THING_GROSS", "English pig dog", "FAT", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("AN_ORDINARY_PIGSTY", "an ordinary pigsty", "", "OBJECT", "PLACE_GROSS", "pigsty", "REALITY", "0", "", "", "", "10", "1.01"));
				// The sixth column can be empty even on an object, as here and on ELDERBERRIES,
				// SATAN and others, so a shortened wording is not always available.
				Rows.Add(new AtomsListRow("ANGRY_MOB", "angry mob", "", "OBJECT", "THING_GROSS", "", "", "0", "", "", "", "1", "1.01"));
				Rows.Add(new AtomsListRow("DEFENSELESS_YOUNG_MEN", "", "defenseless young men", "OBJECT", "PERSON", "young men", "WEAKNESS", "0", "", "", "Margaret", "12", "1.01"));
				Rows.Add(new AtomsListRow("ELDERBERRIES", "", "elderberries", "OBJECT", "THING", "", "", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("FISH_N_CHIPS", "fish 'n' chips", "", "OBJECT", "THING", "", "", "0", "", "", "Fatman", "10", "1.01"));
				Rows.Add(new AtomsListRow("HOMELESS_MANS_SOCKS", "", "homeless man's socks", "OBJECT", "THING_GROSS", "homeless socks", "STYLE|WEALTH", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("SATAN", "Satan", "", "OBJECT", "PERSON_GROSS", "", "SINS", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("SOME_BLOODY_MINGER", "some bloody minger", "", "OBJECT", "PERSON_GROSS", "bloody minger", "", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("SOME_DIRTY_RAG", "some dirty rag", "", "OBJECT", "THING_GROSS", "dirty rag", "", "0", "", "", "", "2", "1.01"));
				Rows.Add(new AtomsListRow("SOME_DOG", "some dog", "", "OBJECT", "THING", "some dog", "", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("SOMEONE_INSANE", "someone insane", "", "OBJECT", "PERSON_GROSS", "", "", "0", "", "", "", "7", "1.01"));
				Rows.Add(new AtomsListRow("SPAM", "spam", "", "OBJECT", "THING_GROSS", "", "", "0", "", "", "", "2", "1.01"));
				Rows.Add(new AtomsListRow("STALINS_JOCKSTRAP", "Stalin's jockstrap", "", "OBJECT", "THING_GROSS", "", "RUSSIA", "0", "", "", "", "2", "1.01"));
				Rows.Add(new AtomsListRow("THE_AFRICAN_SWALLOW", "the african swallow", "", "OBJECT", "THING", "african swallow", "", "0", "", "", "", "5", "1.01"));
				// One of the _CLOSE categories, PLACE_CLOSE. The suffix is appended with an
				// underscore to the base category in the same string, so matching on the base
				// category needs a prefix or split test rather than equality.
				Rows.Add(new AtomsListRow("THE_AFTERLIFE", "the afterlife", "", "OBJECT", "PLACE_CLOSE", "afterlife", "", "0", "", "Heaven", "", "12", "1.01"));
				Rows.Add(new AtomsListRow("THE_COMMUNISTS", "", "the communists", "OBJECT", "THING_GROSS", "communists", "RUSSIA|SERIOUS", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("THE_HELLS_GRANNIES_GANG", "the Hell's Grannies gang", "", "OBJECT", "THING_GROSS", "Hell's Grannies", "SINS", "0", "", "", "Margaret", "7", "1.01"));
				Rows.Add(new AtomsListRow("THE_MEANING_OF_LIFE", "the Meaning of Life", "", "OBJECT", "THING_CLOSE", "Meaning of Life", "SERIOUS|REALITY", "0", "", "Heaven", "", "30", "1.01"));
				Rows.Add(new AtomsListRow("THE_NAZIS", "", "the Nazis", "OBJECT", "THING_GROSS", "Nazis", "SERIOUS|SINS", "0", "", "", "", "4", "1.01"));
				Rows.Add(new AtomsListRow("THE_QUEEN", "the Queen", "", "OBJECT", "PERSON", "Queen", "SERIOUS", "0", "", "", "", "4", "1.01"));
				Rows.Add(new AtomsListRow("THE_ROYAL_FAMILY", "the Royal Family", "", "OBJECT", "THING", "Royal Family", "SERIOUS", "0", "", "", "", "2", "1.01"));
				Rows.Add(new AtomsListRow("THE_THING_YOU_HAD_FOR_LUNCH", "the thing you had for lunch", "", "OBJECT", "THING_CLOSE", "lunch", "REALITY", "0", "", "", "Fatman", "5", "1.01"));
				Rows.Add(new AtomsListRow("THIS_BLOODY_PET_SHOP", "this bloody pet shop", "", "OBJECT", "PLACE", "pet shop", "", "0", "", "Parrot", "", "20", "1.01"));
				Rows.Add(new AtomsListRow("THIS_CONVERSATION", "this conversation", "", "OBJECT", "THING_CLOSE", "", "REALITY", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("THIS_LAKE", "this lake", "", "OBJECT", "PLACE", "", "", "0", "", "Lake", "", "20", "1.01"));
				Rows.Add(new AtomsListRow("THIS_PARROT", "this parrot", "", "OBJECT", "THING", "", "", "0", "", "Parrot", "", "20", "1.01"));
				Rows.Add(new AtomsListRow("THIS_PLACE", "this place", "", "OBJECT", "PLACE", "", "", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("THIS_POOR_MAN", "this poor man", "", "OBJECT", "PERSON", "poor man", "", "0", "", "Lake", "", "20", "1.01"));
				Rows.Add(new AtomsListRow("THIS_TRAIN", "this train", "", "OBJECT", "THING", "", "", "0", "", "Train", "", "20", "1.01"));
				// The only object whose second and third columns both hold the same text.
				Rows.Add(new AtomsListRow("VODKA", "vodka", "vodka", "OBJECT", "THING", "", "", "0", "", "", "Juri", "10", "1.01"));
				// The third-column-only pattern used for the object "you". Its twelfth-column
				// value of 30 is among the higher ones in the object block.
				Rows.Add(new AtomsListRow("YOU", "", "you", "OBJECT", "PERSON_CLOSE", "", "", "0", "", "", "", "30", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_BELOVED_AUNTIE", "your beloved auntie", "", "OBJECT", "PERSON_CLOSE", "beloved auntie", "FAMILY", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_COUNTRY", "your country", "", "OBJECT", "PLACE_CLOSE", "", "ORIGIN", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_COUSINS_CAR", "your cousin's car", "", "OBJECT", "THING_CLOSE", "cousin's car", "", "0", "", "", "", "6", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_FACE", "your face", "", "OBJECT", "THING_CLOSE", "", "FAT", "0", "", "", "", "8", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_FATHER", "your father", "", "OBJECT", "PERSON_CLOSE", "", "FAMILY", "0", "", "", "", "20", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_FAVOURITE_BOND_ACTOR", "your favourite Bond actor", "", "OBJECT", "PERSON_CLOSE", "bond actor", "EGO", "0", "", "", "", "2", "1.01"));
				// The twelfth column is "0" on this row only; every other row gives a value from 1
				// to 50 there.
				Rows.Add(new AtomsListRow("YOUR_FAVOURITE_COLOUR", "your favourite colour", "", "OBJECT", "THING_CLOSE", "favourite colour", "STYLE|EGO", "0", "", "", "", "0", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_HAT", "your hat", "", "OBJECT", "THING_CLOSE", "", "STYLE", "0", "", "", "", "15", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_HOUSE", "your house", "", "OBJECT", "PLACE_CLOSE", "", "WEALTH", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_HOVERCRAFT", "your hovercraft", "", "OBJECT", "THING_CLOSE", "hovercraft", "", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_HUSBAND", "your husband", "", "OBJECT", "PERSON_CLOSE", "", "FAMILY", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_LIVER", "your liver", "", "OBJECT", "THING_CLOSE", "", "", "0", "", "Hospital", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_MATH_TEACHER", "your math teacher", "", "OBJECT", "PERSON_CLOSE", "math teacher", "", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_MOTHER", "your mother", "", "OBJECT", "PERSON_CLOSE", "", "FAMILY", "0", "", "", "", "30", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_SEAT", "your seat", "", "OBJECT", "THING_CLOSE", "", "", "0", "", "Train", "", "20", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_SENSE_OF_STYLE", "your sense of style", "", "OBJECT", "THING_CLOSE", "sense of style", "STYLE|EGO", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_SINS", "", "your sins", "OBJECT", "THING_CLOSE", "", "SINS", "0", "", "Heaven", "", "15", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_SISTER", "your sister", "", "OBJECT", "PERSON_CLOSE", "", "FAMILY", "0", "", "", "", "15", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_SON", "your son", "", "OBJECT", "PERSON_CLOSE", "", "FAMILY", "0", "", "", "", "15", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_WIFE", "your wife", "", "OBJECT", "PERSON_CLOSE", "", "FAMILY", "0", "", "", "", "15", "1.01"));
				Rows.Add(new AtomsListRow("A_HORNY_LITTLE_BUNNY", "a horny little bunny", "", "OBJECT", "THING", "", "SINS", "0", "", "", "LoWang", "15", "1.01"));
				Rows.Add(new AtomsListRow("A_DEMONS_ASSHOLE", "a demon's asshole", "", "OBJECT", "THING_GROSS", "", "", "0", "", "", "LoWang", "18", "1.01"));
				Rows.Add(new AtomsListRow("AN_ALIEN_HAMBURGER", "an alien hamburger", "", "OBJECT", "THING_GROSS", "", "", "0", "", "", "Sam", "15", "1.01"));
				Rows.Add(new AtomsListRow("THE_COZZERS", "", "the Cozzers", "OBJECT", "THING_GROSS", "", "", "0", "", "", "Albert", "10", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_KETTLE", "your Kettle", "", "OBJECT", "THING_CLOSE", "", "WEALTH", "0", "", "", "Albert", "12", "1.01"));
				Rows.Add(new AtomsListRow("YOUR_PIMPLY_ARSE", "your pimply arse", "", "OBJECT", "THING_CLOSE", "your arse", "EGO|REALITY", "0", "", "", "Albert", "18", "1.01"));
				Rows.Add(new AtomsListRow("AN_ALIEN_BASTARD", "an alien bastard", "", "OBJECT", "THING_GROSS", "bastard", "", "0", "", "", "Duke", "18", "1.01"));
				Rows.Add(new AtomsListRow("HOT_BABES", "hot babes", "", "OBJECT", "PERSON_GROSS", "", "", "0", "", "", "Duke", "15", "1.01"));
				Rows.Add(new AtomsListRow("PIGS", "pigs", "", "OBJECT", "PERSON_GROSS", "", "", "0", "", "", "Duke", "15", "1.01"));
				// The first object row with "1.03" in the last column; the four rows from here to
				// THE_DEEP_ONES share that value, and the two after them carry "1.04".
				Rows.Add(new AtomsListRow("DAGON", "Dagon", "", "OBJECT", "PERSON_GROSS", "", "", "0", "", "", "Lovecraft", "16", "1.03"));
				Rows.Add(new AtomsListRow("LOUISIANA_SWAMP_PRIESTS", "", "Louisiana swamp-priests", "OBJECT", "THING_GROSS", "", "SINS", "0", "", "", "Lovecraft", "18", "1.03"));
				Rows.Add(new AtomsListRow("THAT_THING_ON_YOUR_DOORSTEP", "That Thing on your doorstep", "", "OBJECT", "THING_GROSS", "", "", "0", "", "", "Lovecraft", "14", "1.03"));
				Rows.Add(new AtomsListRow("THE_DEEP_ONES", "The Deep Ones", "", "OBJECT", "THING_GROSS", "", "", "0", "", "", "Lovecraft", "11", "1.03"));
				Rows.Add(new AtomsListRow("KEBAB_MADE_OF_YOUR_MOTHER", "kebab made of your mother", "", "OBJECT", "THING_CLOSE", "mother kebab", "FAMILY", "0", "", "", "PostalDude", "30", "1.04"));
				Rows.Add(new AtomsListRow("KROTCHY_THE_GIANT_SCROTUM", "Krotchy The Giant Scrotum", "", "OBJECT", "THING_GROSS", "Krotchy", "", "0", "", "", "PostalDude", "28", "1.04"));
				// In the PREDICATE block (indexes 154 to 191) the second column holds the
				// third-person singular wording and the third column the matching plural form when
				// there is one. For example IS at index 166 gives "is" and "are", and WAS at index
				// 177 gives "was" and "were".
				Rows.Add(new AtomsListRow("ACTS_LIKE", "acts like", "act like", "PREDICATE", "", "", "", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("ADMIRES_PICTURES_OF", "admires pictures of", "admire pictures of", "PREDICATE", "", "", "", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("CANT_EXERCISE_BECAUSE_OF", "can't exercise because of", "can't exercise because of", "PREDICATE", "", "", "FAT", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("CHANGES_INTO", "changes into", "change into", "PREDICATE", "", "", "", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("DANCES_LIKE", "dances like", "dance like", "PREDICATE", "", "", "", "0", "", "", "", "10", "1.01"));
				// Some predicates, such as this one, PROBABLY_MURDERED, ATE_YUL_BRYNNER_WITH and
				// MADE_A_POOR_DEAL_WITH, leave the third column empty. Others whose form does not
				// change, like STALKED and WORKED_WITH, repeat it. An empty third column therefore
				// cannot be read as "same as the second".
				Rows.Add(new AtomsListRow("DIED_BECAUSE_OF", "died because of", "", "PREDICATE", "", "", "", "0", "", "Heaven", "", "15", "1.01"));
				Rows.Add(new AtomsListRow("DOESNT_LIKE", "doesn't like", "don't like", "PREDICATE", "", "", "", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("DONATED_ORGANS_FOR", "donated organs for", "donated organs for", "PREDICATE", "", "", "", "0", "", "Hospital", "", "20", "1.01"));
				Rows.Add(new AtomsListRow("DRUNK_WITH", "drunk with", "drunk with", "PREDICATE", "", "", "SINS", "0", "", "", "Juri", "10", "1.01"));
				Rows.Add(new AtomsListRow("FARTED_ON", "farted on", "farted on", "PREDICATE", "", "", "SINS", "0", "", "", "", "3", "1.01"));
				Rows.Add(new AtomsListRow("HAS_A_STEAMING_ROMP_WITH", "has a steaming romp with", "have a steaming romp with", "PREDICATE", "", "", "SINS", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("HAS_WORSE_HAIR_THAN", "has worse hair than", "have worse hair than", "PREDICATE", "", "", "STYLE", "0", "", "", "", "5", "1.01"));
				// Index 166. Like most predicates it has no fifth or sixth column; those columns
				// are used by the object rows.
				Rows.Add(new AtomsListRow("IS", "is", "are", "PREDICATE", "", "", "", "0", "", "", "", "20", "1.01"));
				Rows.Add(new AtomsListRow("LOOKS_LIKE", "looks like", "look like", "PREDICATE", "", "", "", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("SECRETLY_ADORES", "secretly adores", "secretly adore", "PREDICATE", "", "", "", "0", "", "", "", "7", "1.01"));
				Rows.Add(new AtomsListRow("POSES_NUDE_FOR", "poses nude for", "pose nude for", "PREDICATE", "", "", "", "0", "", "", "", "2", "1.01"));
				Rows.Add(new AtomsListRow("PROBABLY_MURDERED", "probably murdered", "", "PREDICATE", "", "", "SINS", "0", "", "Lake", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("SITS_NEXT_TO", "sits next to", "sit next to", "PREDICATE", "", "", "", "0", "", "Train", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("SMELLS_OF", "smells of", "smell of", "PREDICATE", "", "", "", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("STALKED", "stalked", "stalked", "PREDICATE", "", "", "", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("SUPPORTS", "supports", "support", "PREDICATE", "", "", "", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("TASTES_LIKE", "tastes like", "taste like", "PREDICATE", "", "", "", "0", "", "", "Fatman", "10", "1.01"));
				Rows.Add(new AtomsListRow("WANTED_TO_BE", "wanted to be", "wanted to be", "PREDICATE", "", "", "", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("WAS", "was", "were", "PREDICATE", "", "", "", "0", "", "", "", "20", "1.01"));
				// Predicates carry tags in the seventh column just as objects and finishers do,
				// here the single tag "RUSSIA".
				Rows.Add(new AtomsListRow("WAS_BORN_IN", "was born in", "were born in", "PREDICATE", "", "", "RUSSIA", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("WAS_DEFEATED_BY", "was defeated by", "were defeated by", "PREDICATE", "", "", "WEAKNESS", "0", "", "", "", "7", "1.01"));
				Rows.Add(new AtomsListRow("WORKED_WITH", "worked with", "worked with", "PREDICATE", "", "", "", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("WAS_TEABAGGED_BY", "was teabagged by", "were teabagged by", "PREDICATE", "", "", "WEAKNESS", "0", "", "", "Sam", "10", "1.01"));
				Rows.Add(new AtomsListRow("WAS_OWNED_BY", "was owned by", "were owned by", "PREDICATE", "", "", "WEAKNESS", "0", "", "", "Sam", "10", "1.01"));
				Rows.Add(new AtomsListRow("ATE_YUL_BRYNNER_WITH", "ate Yul Brynner with", "", "PREDICATE", "", "", "", "0", "", "", "Albert", "10", "1.01"));
				Rows.Add(new AtomsListRow("GIVES_A_BUTCHERS_HOOK_AT", "gives a butcher's hook at", "give a butcher's hook at", "PREDICATE", "", "", "", "0", "", "", "Albert", "10", "1.01"));
				Rows.Add(new AtomsListRow("MADE_A_POOR_DEAL_WITH", "made a poor deal with", "", "PREDICATE", "", "", "WEALTH", "0", "", "", "Albert", "15", "1.01"));
				Rows.Add(new AtomsListRow("ISNT_HOT_ENOUGH_FOR", "isn't hot enough for", "aren't hot enough for", "PREDICATE", "", "", "", "0", "", "", "Duke", "10", "1.01"));
				Rows.Add(new AtomsListRow("WAS_BUTTKICKED_BY", "was buttkicked by", "were buttkicked by", "PREDICATE", "", "", "", "0", "", "", "Duke", "10", "1.01"));
				// From here to the end of the predicate block the last column switches to "1.03"
				// for two rows and then "1.04" for two, following the same grouping as the other
				// kinds.
				Rows.Add(new AtomsListRow("READS_NECRONOMICON_WITH", "reads Necronomicon with", "read Necronomicon with", "PREDICATE", "", "", "", "0", "", "", "Lovecraft", "16", "1.03"));
				Rows.Add(new AtomsListRow("WENT_TO_THE_MOUNTAINS_OF_MADNESS_WITH", "went to the Mountains of Madness with", "", "PREDICATE", "", "", "", "0", "", "", "Lovecraft", "14", "1.03"));
				Rows.Add(new AtomsListRow("PISSED_ON", "pissed on", "", "PREDICATE", "", "", "SINS", "0", "", "", "PostalDude", "20", "1.04"));
				Rows.Add(new AtomsListRow("WILL_DISEMBOWEL", "will disembowel", "", "PREDICATE", "", "", "SINS", "0", "", "", "PostalDude", "24", "1.04"));
				// The VERBPHRASE block (indexes 192 to 285) uses the same singular/plural layout
				// in the second and third columns, e.g. "bothers me" and "bother me" at index 193.
				// As with predicates, the eighth column stays "0" and the fifth and sixth are
				// empty.
				Rows.Add(new AtomsListRow("BELONGS_IN_ONE_OF_THOSE_CAGES", "belongs in one of those cages", "belong in one of those cages", "VERBPHRASE", "", "", "", "0", "", "Parrot", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("BOTHERS_ME", "bothers me", "bother me", "VERBPHRASE", "", "", "", "0", "", "", "", "10", "1.01"));
				// This text contains a non-ASCII letter, as do the ellipsis in CONTINUATION and
				// the apostrophe in SIR's ninth column. The source file has to be kept in an
				// encoding that preserves these characters.
				Rows.Add(new AtomsListRow("CAN_BE_FOUND_IN_POKEMON_GO", "can be found in Pokémon GO", "", "VERBPHRASE", "", "", "MODERN", "0", "", "", "", "1", "1.01"));
				Rows.Add(new AtomsListRow("CAN_NOT_BUY_A_STAIRWAY_TO_HEAVEN", "can not buy a Stairway to Heaven", "", "VERBPHRASE", "", "", "WEALTH", "0", "", "", "God", "5", "1.01"));
				Rows.Add(new AtomsListRow("CANT_DANCE", "can't dance", "", "VERBPHRASE", "", "", "", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("CANT_HOLD_LIQUOR", "can't hold liquor", "", "VERBPHRASE", "", "", "REALITY", "0", "", "", "Juri", "10", "1.01"));
				Rows.Add(new AtomsListRow("CANT_TIE_A_TIE", "can't tie a tie", "", "VERBPHRASE", "", "", "STYLE|REALITY", "0", "", "", "", "5", "1.01"));
				// A verb phrase with two tags. Tag order varies between rows (compare
				// "STYLE|WEALTH" and "WEALTH" alone elsewhere), so tags are best compared as a
				// set.
				Rows.Add(new AtomsListRow("DOESNT_OWN_A_COLOUR_TELLY", "doesn't own a colour telly", "don't own a colour telly", "VERBPHRASE", "", "", "MODERN|WEALTH", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("EATS_ONLY_NON_GLUTEN_LEMBAS", "eats only non-gluten lembas", "eat only non-gluten lembas", "VERBPHRASE", "", "", "", "0", "", "", "Fatman", "4", "1.01"));
				Rows.Add(new AtomsListRow("ENJOYED_BATMAN_V_SUPERMAN", "enjoyed Batman v Superman", "", "VERBPHRASE", "", "", "MODERN", "0", "", "", "", "1", "1.01"));
				Rows.Add(new AtomsListRow("FARTS_IN_YOUR_GENERAL_DIRECTION", "farts in your general direction", "fart in your general direction", "VERBPHRASE", "", "", "", "0", "", "", "", "4", "1.01"));
				Rows.Add(new AtomsListRow("GOES_AROUND_MURDERING_PEOPLE", "goes around murdering people", "go around murdering people", "VERBPHRASE", "", "", "SINS", "0", "", "Lake", "", "20", "1.01"));
				Rows.Add(new AtomsListRow("HAS_AN_UNSIGHTLY_FACE", "has an unsightly face", "have an unsightly face", "VERBPHRASE", "", "", "FAT", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("HAS_BAD_BREATH", "has bad breath", "have bad breath", "VERBPHRASE", "", "", "REALITY", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("HAS_BUM_CANCER", "has bum cancer", "have bum cancer", "VERBPHRASE", "", "", "SERIOUS|REALITY", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("HAS_NO_LIFE_EXPERIENCE", "has no life experience", "have no life experience", "VERBPHRASE", "", "", "WEAKNESS|REALITY", "0", "", "", "Margaret", "10", "1.01"));
				Rows.Add(new AtomsListRow("HAS_NOT_FINISHED_PUBERTY", "has not finished puberty", "have not finished puberty", "VERBPHRASE", "", "", "", "0", "", "", "Margaret", "10", "1.01"));
				Rows.Add(new AtomsListRow("HAS_NOT_SO_MUCH_BRAIN_AS_EAR_WAX", "has not so much brain as ear wax", "have not so much brain as ear wax", "VERBPHRASE", "", "", "", "0", "", "", "Oldtimer", "10", "1.01"));
				Rows.Add(new AtomsListRow("HAS_ONLY_LOCAL_MULTIPLAYER", "has only local multiplayer", "have only local multiplayer", "VERBPHRASE", "", "", "MODERN", "0", "", "", "", "3", "1.01"));
				Rows.Add(new AtomsListRow("HAS_TINY_FEET", "has tiny feet", "have tiny feet", "VERBPHRASE", "", "", "", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("HIDES_IN_THIS_SHRUBBERY", "hides in this shrubbery", "hide in this shrubbery", "VERBPHRASE", "", "", "EGO", "0", "", "Lake", "", "15", "1.01"));
				Rows.Add(new AtomsListRow("IS_AN_ILL_NURTURED_WHEY_FACE", "is an ill-nurtured whey-face", "are an ill-nurtured whey-face", "VERBPHRASE", "", "", "FAT|WEAKNESS", "0", "", "", "Oldtimer", "10", "1.01"));
				Rows.Add(new AtomsListRow("IS_AN_OLD_BUGGER", "is an old bugger", "are an old bugger", "VERBPHRASE", "", "", "AGE", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("IS_AN_ORGAN_IN_YOUR_ABDOMEN", "is an organ in your abdomen", "are an organ in your abdomen", "VERBPHRASE", "", "", "REALITY", "0", "", "Hospital", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("IS_AN_UNEDUCATED_NINCOMPOOP", "is an uneducated nincompoop", "are an uneducated nincompoop", "VERBPHRASE", "", "", "ORIGIN|WEALTH", "0", "", "", "", "6", "1.01"));
				Rows.Add(new AtomsListRow("IS_DECEASED", "is deceased", "are deceased", "VERBPHRASE", "", "", "AGE|SERIOUS", "0", "", "", "", "11", "1.01"));
				Rows.Add(new AtomsListRow("IS_DULL_AND_UGLY", "is dull and ugly", "are dull and ugly", "VERBPHRASE", "", "", "FAT", "0", "", "", "", "11", "1.01"));
				Rows.Add(new AtomsListRow("IS_FULL_OF_EELS", "is full of eels", "are full of eels", "VERBPHRASE", "", "", "", "0", "", "", "", "3", "1.01"));
				Rows.Add(new AtomsListRow("IS_GETTING_FAT", "is getting fat", "are getting fat", "VERBPHRASE", "", "", "FAT", "0", "", "", "", "15", "1.01"));
				Rows.Add(new AtomsListRow("IS_INTERESTED_IN_PHOTOGRAPHY", "is interested in photography", "are interested in photography", "VERBPHRASE", "", "", "", "0", "", "", "", "2", "1.01"));
				Rows.Add(new AtomsListRow("IS_MINGING", "is minging", "are minging", "VERBPHRASE", "", "", "", "0", "", "", "John", "6", "1.01"));
				Rows.Add(new AtomsListRow("IS_NO_MORE", "is no more", "are no more", "VERBPHRASE", "", "", "AGE", "0", "", "", "", "8", "1.01"));
				Rows.Add(new AtomsListRow("IS_NOT_A_PART_OF_EUROPE", "is not a part of Europe", "are not a part of Europe", "VERBPHRASE", "", "", "ORIGIN", "0", "", "", "", "7", "1.01"));
				Rows.Add(new AtomsListRow("IS_NOT_INTERESTING", "is not interesting", "are not interesting", "VERBPHRASE", "", "", "EGO", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("IS_NOT_MIGRATORY", "is not migratory", "are not migratory", "VERBPHRASE", "", "", "", "0", "", "", "", "2", "1.01"));
				Rows.Add(new AtomsListRow("IS_NOT_MY_CREATION", "is not my creation", "are not my creation", "VERBPHRASE", "", "", "", "0", "", "", "God", "10", "1.01"));
				Rows.Add(new AtomsListRow("IS_OLD", "is old", "are old", "VERBPHRASE", "", "", "AGE", "0", "", "", "", "11", "1.01"));
				Rows.Add(new AtomsListRow("IS_RATHER_PLAIN", "is rather plain", "are rather plain", "VERBPHRASE", "", "", "REALITY", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("IS_RUDE", "is rude", "are rude", "VERBPHRASE", "", "", "", "0", "", "", "", "20", "1.01"));
				Rows.Add(new AtomsListRow("IS_SCRATCHED", "is scratched", "are scratched", "VERBPHRASE", "", "", "", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("IS_SILLY", "is silly", "are silly", "VERBPHRASE", "", "", "", "0", "", "", "", "21", "1.01"));
				Rows.Add(new AtomsListRow("IS_SINFUL", "is sinful", "are sinful", "VERBPHRASE", "", "", "SINS", "0", "", "", "God", "10", "1.01"));
				Rows.Add(new AtomsListRow("IS_STONE_DEAD", "is stone dead", "are stone dead", "VERBPHRASE", "", "", "AGE", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("IS_VERY_NAUGHTY", "is very naughty", "are very naughty", "VERBPHRASE", "", "", "", "0", "", "", "", "20", "1.01"));
				Rows.Add(new AtomsListRow("IS_VILE", "is vile", "are vile", "VERBPHRASE", "", "", "SINS", "0", "", "", "", "6", "1.01"));
				Rows.Add(new AtomsListRow("IS_WHERE_YOU_CAN_SIT", "is where you can sit", "are where you can sit", "VERBPHRASE", "", "", "", "0", "", "Train", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("IS_WORTHLESS", "is worthless", "are worthless", "VERBPHRASE", "", "", "WEAKNESS|WEALTH", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("LIKES_TO_FLASH_IN_THE_PARK", "likes to flash in the park", "like to flash in the park", "VERBPHRASE", "", "", "", "0", "", "", "", "4", "1.01"));
				Rows.Add(new AtomsListRow("LOOKS_LIKE_A_DROPPED_SCONE", "looks like a dropped scone", "look like a dropped scone", "VERBPHRASE", "", "", "EGO", "0", "", "", "Fatman", "5", "1.01"));
				Rows.Add(new AtomsListRow("LOOKS_LIKE_A_SAD_LEMUR", "looks like a sad lemur", "look like a sad lemur", "VERBPHRASE", "", "", "FAT", "0", "", "", "", "3", "1.01"));
				Rows.Add(new AtomsListRow("MAKES_FUN_OF_THE_POPE", "makes fun of the Pope", "make fun of the Pope", "VERBPHRASE", "", "", "SERIOUS", "0", "", "", "", "2", "1.01"));
				Rows.Add(new AtomsListRow("MAKES_ME_SICK", "makes me sick", "make me sick", "VERBPHRASE", "", "", "", "0", "", "", "", "10", "1.01"));
				// A verb phrase with an empty third column although its wording would be the same
				// in the plural, the same pattern noted for predicates.
				Rows.Add(new AtomsListRow("MUST_BE_FUN_AT_PARTIES", "must be fun at parties", "", "VERBPHRASE", "", "", "", "0", "", "", "", "6", "1.01"));
				Rows.Add(new AtomsListRow("NEEDS_A_LIVER_TRANSPLANT", "needs a liver transplant", "need a liver transplant", "VERBPHRASE", "", "", "SERIOUS", "0", "", "Hospital", "", "20", "1.01"));
				Rows.Add(new AtomsListRow("NEVER_PARTIED_IN_MOSCOW", "never partied in Moscow", "", "VERBPHRASE", "", "", "RUSSIA", "0", "", "", "Juri", "11", "1.01"));
				Rows.Add(new AtomsListRow("NEVER_WATCHED_STAR_WARS", "never watched star wars", "", "VERBPHRASE", "", "", "MODERN", "0", "", "", "", "12", "1.01"));
				Rows.Add(new AtomsListRow("PLAYS_HIDDEN_OBJECT_GAMES", "plays hidden object games", "play hidden object games", "VERBPHRASE", "", "", "MODERN", "0", "", "", "", "4", "1.01"));
				Rows.Add(new AtomsListRow("PUTS_ON_GRANNYS_CLOTHING", "puts on granny's clothing", "put on granny's clothing", "VERBPHRASE", "", "", "STYLE", "0", "", "", "", "6", "1.01"));
				Rows.Add(new AtomsListRow("STILL_USES_WINDOWS_VISTA", "still uses windows vista", "still use windows vista", "VERBPHRASE", "", "", "MODERN", "0", "", "", "", "7", "1.01"));
				Rows.Add(new AtomsListRow("SUCKS_AT_OVERWATCH", "sucks at Overwatch", "suck at Overwatch", "VERBPHRASE", "", "", "MODERN|WEAKNESS", "0", "", "", "", "1", "1.01"));
				Rows.Add(new AtomsListRow("SWALLOWED_A_CHEWING_GUM", "swallowed a chewing gum", "", "VERBPHRASE", "", "", "", "0", "", "", "", "2", "1.01"));
				Rows.Add(new AtomsListRow("TALKS_TO_STRANGERS", "talks to strangers", "talk to strangers", "VERBPHRASE", "", "", "", "0", "", "", "", "5", "1.01"));
				// The only row whose seventh column holds three tags.
				Rows.Add(new AtomsListRow("TELLS_DIRTY_JOKES_AT_FUNERALS", "tells dirty jokes at funerals", "tell dirty jokes at funerals", "VERBPHRASE", "", "", "AGE|SERIOUS|SINS", "0", "", "", "", "7", "1.01"));
				Rows.Add(new AtomsListRow("VOMITS_AFTER_DRINKING_VODKA", "vomits after drinking vodka", "vomit after drinking vodka", "VERBPHRASE", "", "", "", "0", "", "", "Juri", "5", "1.01"));
				Rows.Add(new AtomsListRow("WALKS_SILLY", "walks silly", "walk silly", "VERBPHRASE", "", "", "", "0", "", "", "", "6", "1.01"));
				Rows.Add(new AtomsListRow("WAS_BURNT_LIKE_A_WITCH", "was burnt like a witch", "were burnt like a witch", "VERBPHRASE", "", "", "SINS", "0", "", "", "", "1", "1.01"));
				Rows.Add(new AtomsListRow("WAS_IN_JAIL", "was in jail", "were in jail", "VERBPHRASE", "", "", "", "0", "", "", "", "5", "1.01"));
				Rows.Add(new AtomsListRow("WEARS_SECOND_HAND_CLOTHES", "wears second-hand clothes", "wear second-hand clothes", "VERBPHRASE", "", "", "STYLE|WEALTH", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("WILL_ALWAYS_BE_ALONE", "will always be alone", "", "VERBPHRASE", "", "", "FAT|REALITY", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("WILL_BE_DAMNED_FOR_ETERNITY", "will be damned for eternity", "", "VERBPHRASE", "", "", "SINS", "0", "", "", "God", "10", "1.01"));
				Rows.Add(new AtomsListRow("WILL_MURDER_FOR_A_SEAT_RESERVATION", "will murder for a seat reservation", "", "VERBPHRASE", "", "", "SINS", "0", "", "Train", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("WILL_REINCARNATE_AS_A_PIGEON", "will reincarnate as a pigeon", "", "VERBPHRASE", "", "", "", "0", "", "Heaven", "", "11", "1.01"));
				Rows.Add(new AtomsListRow("WILL_SOON_KICK_THE_BUCKET", "will soon kick the bucket", "", "VERBPHRASE", "", "", "AGE", "0", "", "", "", "10", "1.01"));
				Rows.Add(new AtomsListRow("WANTS_SOME_WANG", "wants some Wang", "want some Wang", "VERBPHRASE", "", "", "", "0", "", "", "LoWang", "25", "1.01"));
				Rows.Add(new AtomsListRow("BRINGS_INSULTS_TO_A_SWORDFIGHT", "brings insults to a sword fight", "bring insults to a sword fight", "VERBPHRASE", "", "", "", "0", "", "", "LoWang", "10", "1.01"));
				Rows.Add(new AtomsListRow("MOVES_LIKE_A_PREGNANT_YAK", "moves like a pregnant yak", "move like a pregnant yak", "VERBPHRASE", "", "", "", "0", "", "", "LoWang", "5", "1.01"));
				Rows.Add(new AtomsListRow("WILL_BE_CHOPPED_TO_BITS", "will be chopped to bits", "", "VERBPHRASE", "", "", "WEAKNESS", "0", "", "", "LoWang", "10", "1.01"));
				Rows.Add(new AtomsListRow("IS_AFRAID_OF_MY_MINIGUN", "is afraid of my minigun", "are afraid of my minigun", "VERBPHRASE", "", "", "WEAKNESS", "0", "", "", "Sam", "10", "1.01"));
				Rows.Add(new AtomsListRow("IS_NOT_SERIOUS", "is not Serious", "are not Serious", "VERBPHRASE", "", "", "", "0", "", "", "Sam", "20", "1.01"));
				Rows.Add(new AtomsListRow("CAN_LICK_MY_LEAD", "can lick my lead", "", "VERBPHRASE", "", "", "", "0", "", "", "Sam", "7", "1.01"));
				Rows.Add(new AtomsListRow("IS_RACIST", "is racist", "are racist", "VERBPHRASE", "", "", "SERIOUS|REALITY", "0", "", "", "Albert", "20", "1.01"));
				Rows.Add(new AtomsListRow("SENDS_YOU_WARMEST_POTS_AND_DISHES", "sends you warmest pots and dishes", "send you warmest pots and dishes", "VERBPHRASE", "", "", "", "0", "", "", "Albert", "10", "1.01"));
				Rows.Add(new AtomsListRow("USED_TO_STEAL_FROM_ORPHANS", "used to steal from orphans", "", "VERBPHRASE", "", "", "", "0", "", "", "Albert", "15", "1.01"));
				Rows.Add(new AtomsListRow("GOT_STUCK_IN_DEVELOPMENT_FOREVER", "got stuck in development forever", "", "VERBPHRASE", "", "", "", "0", "", "", "Duke", "10", "1.01"));
				Rows.Add(new AtomsListRow("NEVER_RIPPED_OFF_ANY_HEAD", "never ripped off any head", "", "VERBPHRASE", "", "", "", "0", "", "", "Duke", "15", "1.01"));
				Rows.Add(new AtomsListRow("IS_TOO_YOUNG_TO_REMEMBER_ME", "is too young to remember me", "are too young to remember me", "VERBPHRASE", "", "", "", "0", "", "", "Duke", "15", "1.01"));
				Rows.Add(new AtomsListRow("HAD_TOO_MUCH_OF_FUNGI_FROM_YUGGOTH", "had too much of Fungi from Yuggoth", "", "VERBPHRASE", "", "", "", "0", "", "", "Lovecraft", "18", "1.03"));
				Rows.Add(new AtomsListRow("NEVER_HEARD_THE_CALL_OF_CTHULHU", "never heard The Call Of Cthulhu", "", "VERBPHRASE", "", "", "", "0", "", "", "Lovecraft", "16", "1.03"));
				Rows.Add(new AtomsListRow("GETS_TURNED_ON_BY_TENTACLES", "gets turned on by tentacles", "get turned on by tentacles", "VERBPHRASE", "", "", "", "0", "", "", "Lovecraft", "11", "1.03"));
				Rows.Add(new AtomsListRow("IS_GONNA_BURST_WITH_PISS", "is gonna burst with piss ", "are gonna burst with piss", "VERBPHRASE", "", "", "", "0", "", "", "PostalDude", "14", "1.04"));
				Rows.Add(new AtomsListRow("IS_FEELING_A_LITTLE_PSYCHOTIC_THIS_MORNING", "is feeling a little psychotic this morning", "are feeling a little psychotic this morning", "VERBPHRASE", "", "", "WEAKNESS", "0", "", "", "PostalDude", "6", "1.04"));
				Rows.Add(new AtomsListRow("SIGNED_MY_PETITION", "signed my petition", "", "VERBPHRASE", "", "", "REALITY", "0", "", "", "PostalDude", "12", "1.04"));
				Rows.Add(new AtomsListRow("FOUND_A_NEW_APPLICATION_FOR_A_CATS_BUTT", "found a new application for a cat's butt", "", "VERBPHRASE", "", "", "", "0", "", "", "PostalDude", "6", "1.04"));
				// Index 285, the last Add. It must stay paired with the last rowIds member and the
				// last rowNames entry.
				Rows.Add(new AtomsListRow("LIKES_RUNNING_WITH_SCISSORS", "likes running with scissors", "like running with scissors", "VERBPHRASE", "", "", "", "0", "", "", "PostalDude", "14", "1.04"));
		}
		
		/// <summary>
		/// Parses the name with Enum.Parse, which matches member names case-sensitively and also
		/// accepts a numeric string, so "3" and "AND_EVERYBODY_KNOWS_THAT" both reach Rows[3]. An
		/// unknown name, an empty string or null throws an ArgumentException or its subclass
		/// ArgumentNullException. A numeric string outside 0 to 285 parses but makes the list
		/// indexer throw ArgumentOutOfRangeException, also an ArgumentException. All of these end
		/// in the catch below.
		/// </summary>
		public IGoogle2uRow GetGenRow (string in_RowString)
		{
			// Starts as null so that any caught failure returns null instead of a row.
			IGoogle2uRow row = null;
			
			try
			{
				// Enum.Parse returns the member boxed as object. The (int) cast unboxes it
				// straight to its underlying value, which works because rowIds keeps the default
				// int underlying type.
				row = Rows[(int) Enum.Parse( typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException )
			{
				// Logs the raw input. A null input joins the message as an empty string, so the
				// logged text then begins with " is not a member".
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");		
			}
			
			// Callers must test for null, since a name that did not resolve reaches this return
			// with the initial value.
			return row;
		}
		
		/// <summary>
		/// Indexes Rows by the member's numeric value with no parsing or name matching, so
		/// GetGenRow(rowIds.IS) returns Rows[166].
		/// </summary>
		public IGoogle2uRow GetGenRow (rowIds in_RowID)
		{
			IGoogle2uRow row = null;
			
			try
			{
				row = Rows[(int) in_RowID];
			}
			catch (KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);		
			}
			
			return row;
			
		}
		
		
		/// <summary>
		/// Same lookup as GetGenRow(rowIds) but typed as AtomsListRow, so callers get the concrete
		/// row without a cast. GetRow(rowIds.WAS) returns the row whose constructor call starts
		/// with "WAS", at index 177.
		/// </summary>
		public AtomsListRow GetRow (rowIds in_RowID)
		{
			AtomsListRow row = null;
			try
			{
				row = Rows[(int) in_RowID];
			}
			catch (KeyNotFoundException e)
			{
				Debug.LogError(in_RowID + " not found: " + e.Message);		
			}
			
			return row;
		}
		
		/// <summary>
		/// Same parsing and failure handling as the string overload of GetGenRow, returning the
		/// concrete type. Because matching is case-sensitive, GetRow("was") logs and returns null
		/// while GetRow("WAS") returns Rows[177].
		/// </summary>
		public AtomsListRow GetRow (string in_RowString)
		{
			AtomsListRow row = null;
			try
			{
				// Unknown, empty, null and out-of-range numeric names all surface here as
				// ArgumentException or one of its subclasses, so this single catch covers each of
				// them.
				row = Rows[(int) Enum.Parse( typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException )
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");				
			}
			
			// Null when the name could not be resolved to a row; otherwise the row at the parsed
			// position.
			return row;
		}
    }
}

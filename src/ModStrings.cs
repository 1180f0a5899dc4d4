/*
 * Holds shared static strings: a version text, attribute names and a value, and a bracketed prefix
 * label.
 */
namespace GarnoRio
{
	class ModStrings
	{
        public static string versionvalue = "2.0.6";
        public static string attvalue = "'5'";
        public static string attributetxt = "textcounttxt";
        public static string attributexml = "textcountxml";
        public static string attvaluename = "value";
		public static string modpatchname = "[Alladex XUI] ";
	}
}

/*
 * Lazily created singleton that maps a text id to its desc string in the TextUnit table and, when
 * arguments are given, fills that string's placeholders with string.Format.
 */
namespace com.rg.VeldeTor
{
    public class MultiLanguage
    {
        /// <summary>
        /// Chooses the branch in Format; only the two Chinese types fetch any text.
        /// </summary>
        private LanguageType mLanguageType;

        public MultiLanguage()
        {
        }

        #region 单例
        private static MultiLanguage mInstance = null;
        /// <summary>
        /// Created on first read while empty; the setter can replace or clear the instance, and the
        /// next read then creates a fresh one.
        /// </summary>
        public static MultiLanguage inst
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new MultiLanguage();
                }
                return mInstance;
            }
            set
            {
                mInstance = value;
            }
        }

        /// <summary>
        /// Forces creation through inst and returns that same instance.
        /// </summary>
        public static MultiLanguage Init()
        {
            return inst;
        }
        #endregion

        public string Format(string id, params object[] args)
        {
            string format_str = string.Empty;
            // Any other language type leaves format_str empty, so Format returns an empty string.
            switch (mLanguageType)
            {
                case LanguageType.Familiar_Chinese:
                    format_str = GetTextById(id);
                    break;
                case LanguageType.Traditional_Chinese:
                    format_str = GetTextById(id);
                    break;
            }

            string mformat_str = format_str;
            // string.Format runs only when arguments exist, so text is returned untouched without
            // them; with arguments, a text of "{0}x{1}" and args 3, 4 gives "3x4", and mismatched
            // braces throw FormatException.
            if (args != null && args.Length > 0)
            {
                mformat_str = string.Format(format_str, args);
            }

            return mformat_str;
        }

        private string GetTextById(string id)
        {
            System.Collections.Generic.List<obdelin.CONFIG_TEXTUNIT> text =
                TableMgr.inst.TextUnitArray.items;
            // Linear scan on every call; the first row whose id is equal wins.
            foreach (obdelin.CONFIG_TEXTUNIT item in text)
            {
                if (item.id == id)
                {
                    return item.desc;
                }
            }
            // A missing id returns this marker text, which Format then treats like real text.
            return "ID Not Founded";
        }
    }
}

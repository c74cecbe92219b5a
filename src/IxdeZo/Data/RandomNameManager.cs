/*
 * Loads the forbidden word table into a lowercase list, then checks a typed name two ways: whether
 * it holds any forbidden word as a substring, ignoring case, and whether it holds any blank,
 * control, punctuation or symbol character. InitLocalData must have run before the word check, or
 * the list is empty and every name passes it.
 */
using System.Collections.Generic;

namespace IxdeZo.Data
{
    /// <summary>
    /// Checks the names a player types (hero, guild): the forbidden words of the word table, and
    /// blanks or symbols.
    /// </summary>
    public class RandomNameManager : Singleton<RandomNameManager>
    {
        public List<string> ForbiddenWordList = new List<string>();

        [SingletonData("Init")]
        public override void InitLocalData()
        {
            List<ForbiddenWordData> rows = new List<ForbiddenWordData>();
            JsonHelper.LoadJson_ListFromAB("ForbiddenWordData", rows);
            // Cleared first so that a repeated init does not add each word twice.
            this.ForbiddenWordList.Clear();
            foreach (ForbiddenWordData row in rows)
            {
                // Empty words are skipped because an empty string is contained in every name and
                // would reject them all.
                if (!string.IsNullOrEmpty(row.Word))
                {
                    // Words are stored lowercase so the name needs lowering only once per check,
                    // by the same invariant rules.
                    this.ForbiddenWordList.Add(row.Word.ToLowerInvariant());
                }
            }
        }

        public bool IsNameContainForbiddenWord(string name)
        {
            string lower = name.ToLowerInvariant();
            foreach (string word in this.ForbiddenWordList)
            {
                // This is a substring match, so the word "bad" flags "Badger".
                if (lower.Contains(word))
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsNameContainBlankOrSomeOhterSymbol(string name)
        {
            foreach (char c in name)
            {
                // "Ann Lee" fails on the space and "Ann_Lee" on the underscore, which counts as
                // punctuation. Letters and digits of any script pass.
                if (char.IsWhiteSpace(c) || char.IsControl(c) || char.IsPunctuation(c) || char.IsSymbol(c))
                {
                    return true;
                }
            }
            return false;
        }
    }

    [System.Serializable]
    public class ForbiddenWordData
    {
        public string Word;
    }
}

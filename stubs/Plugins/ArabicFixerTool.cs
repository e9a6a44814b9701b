// Stand-in for the Arabic text-fixing plug-in: joins Arabic letters into their presentation forms for a left-to-right display.
using System.Collections.Generic;
using System.Text;

public static class ArabicFixerTool
{
    // letter -> first (isolated) presentation form; forms follow as isolated, final, initial, medial
    static readonly Dictionary<char, int> isolated = new Dictionary<char, int>();
    static readonly Dictionary<char, int> formCount = new Dictionary<char, int>();

    static ArabicFixerTool()
    {
        Add('\u0621', 0xFE80, 1); Add('\u0622', 0xFE81, 2); Add('\u0623', 0xFE83, 2); Add('\u0624', 0xFE85, 2);
        Add('\u0625', 0xFE87, 2); Add('\u0626', 0xFE89, 4); Add('\u0627', 0xFE8D, 2); Add('\u0628', 0xFE8F, 4);
        Add('\u0629', 0xFE93, 2); Add('\u062A', 0xFE95, 4); Add('\u062B', 0xFE99, 4); Add('\u062C', 0xFE9D, 4);
        Add('\u062D', 0xFEA1, 4); Add('\u062E', 0xFEA5, 4); Add('\u062F', 0xFEA9, 2); Add('\u0630', 0xFEAB, 2);
        Add('\u0631', 0xFEAD, 2); Add('\u0632', 0xFEAF, 2); Add('\u0633', 0xFEB1, 4); Add('\u0634', 0xFEB5, 4);
        Add('\u0635', 0xFEB9, 4); Add('\u0636', 0xFEBD, 4); Add('\u0637', 0xFEC1, 4); Add('\u0638', 0xFEC5, 4);
        Add('\u0639', 0xFEC9, 4); Add('\u063A', 0xFECD, 4); Add('\u0641', 0xFED1, 4); Add('\u0642', 0xFED5, 4);
        Add('\u0643', 0xFED9, 4); Add('\u0644', 0xFEDD, 4); Add('\u0645', 0xFEE1, 4); Add('\u0646', 0xFEE5, 4);
        Add('\u0647', 0xFEE9, 4); Add('\u0648', 0xFEED, 2); Add('\u0649', 0xFEEF, 2); Add('\u064A', 0xFEF1, 4);
        Add('\u067E', 0xFB56, 4); Add('\u0686', 0xFB7A, 4); Add('\u0698', 0xFB8A, 2); Add('\u06A9', 0xFB8E, 4);
        Add('\u06AF', 0xFB92, 4); Add('\u06CC', 0xFBFC, 4);
    }

    static void Add(char letter, int form, int count)
    {
        isolated[letter] = form;
        formCount[letter] = count;
    }

    static bool IsMark(char c)
    {
        return c >= '\u064B' && c <= '\u0652';
    }

    static bool JoinsNext(char c)
    {
        return c == '\u0640' || (formCount.ContainsKey(c) && formCount[c] == 4);
    }

    static bool Joins(char c)
    {
        return c == '\u0640' || isolated.ContainsKey(c);
    }

    static int LamAlef(char alef)
    {
        switch (alef)
        {
            case '\u0622': return 0xFEF5;
            case '\u0623': return 0xFEF7;
            case '\u0625': return 0xFEF9;
            case '\u0627': return 0xFEFB;
        }
        return 0;
    }

    public static string FixLine(string line)
    {
        if (string.IsNullOrEmpty(line))
        {
            return line;
        }
        List<char> letters = new List<char>();
        List<bool> arabic = new List<bool>();
        for (int i = 0; i < line.Length; i++)
        {
            char c = line[i];
            if (!Joins(c))
            {
                letters.Add(c);
                arabic.Add(IsMark(c));
                continue;
            }
            int p = i - 1;
            while (p >= 0 && IsMark(line[p])) p--;
            int n = i + 1;
            while (n < line.Length && IsMark(line[n])) n++;
            bool fromPrevious = p >= 0 && JoinsNext(line[p]);
            if (c == '\u0644' && n < line.Length && LamAlef(line[n]) != 0)
            {
                letters.Add((char)(LamAlef(line[n]) + (fromPrevious ? 1 : 0)));
                arabic.Add(true);
                i = n;
                continue;
            }
            bool toNext = JoinsNext(c) && n < line.Length && Joins(line[n]);
            if (c == '\u0640')
            {
                letters.Add(c);
            }
            else if (formCount[c] == 1)
            {
                letters.Add((char)isolated[c]);
            }
            else if (formCount[c] == 2 || !toNext)
            {
                letters.Add((char)(isolated[c] + (fromPrevious ? 1 : 0)));
            }
            else
            {
                letters.Add((char)(isolated[c] + (fromPrevious ? 3 : 2)));
            }
            arabic.Add(true);
        }
        return Reorder(letters, arabic);
    }

    // Right-to-left for display: the line is reversed, but each word of another script (names, numbers) keeps its order.
    static string Reorder(List<char> letters, List<bool> arabic)
    {
        StringBuilder result = new StringBuilder();
        int i = letters.Count - 1;
        while (i >= 0)
        {
            if (arabic[i] || letters[i] == ' ')
            {
                result.Append(letters[i]);
                i--;
                continue;
            }
            int end = i;
            while (i >= 0 && !arabic[i] && letters[i] != ' ') i--;
            for (int k = i + 1; k <= end; k++)
            {
                result.Append(letters[k]);
            }
        }
        return result.ToString();
    }
}

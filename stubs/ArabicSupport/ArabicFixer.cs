// Stand-in (small working replacement) for the ArabicSupport plug-in, which is not available here.
// It turns logical Arabic text into the visual form a left-to-right TextMesh can draw: letters
// become their joined presentation forms (Unicode Arabic Presentation Forms-B) and each line is
// laid out right to left, keeping runs of Latin letters and digits in their own reading order.
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
	public class ArabicFixer
	{
		// Base letter, its isolated presentation form and its number of forms. The forms follow
		// each other as isolated, final, initial, medial; letters with two forms join only to the
		// letter before them, hamza (one form) joins to neither side.
		static readonly int[,] letters =
		{
			{ 0x0621, 0xFE80, 1 }, { 0x0622, 0xFE81, 2 }, { 0x0623, 0xFE83, 2 }, { 0x0624, 0xFE85, 2 },
			{ 0x0625, 0xFE87, 2 }, { 0x0626, 0xFE89, 4 }, { 0x0627, 0xFE8D, 2 }, { 0x0628, 0xFE8F, 4 },
			{ 0x0629, 0xFE93, 2 }, { 0x062A, 0xFE95, 4 }, { 0x062B, 0xFE99, 4 }, { 0x062C, 0xFE9D, 4 },
			{ 0x062D, 0xFEA1, 4 }, { 0x062E, 0xFEA5, 4 }, { 0x062F, 0xFEA9, 2 }, { 0x0630, 0xFEAB, 2 },
			{ 0x0631, 0xFEAD, 2 }, { 0x0632, 0xFEAF, 2 }, { 0x0633, 0xFEB1, 4 }, { 0x0634, 0xFEB5, 4 },
			{ 0x0635, 0xFEB9, 4 }, { 0x0636, 0xFEBD, 4 }, { 0x0637, 0xFEC1, 4 }, { 0x0638, 0xFEC5, 4 },
			{ 0x0639, 0xFEC9, 4 }, { 0x063A, 0xFECD, 4 }, { 0x0641, 0xFED1, 4 }, { 0x0642, 0xFED5, 4 },
			{ 0x0643, 0xFED9, 4 }, { 0x0644, 0xFEDD, 4 }, { 0x0645, 0xFEE1, 4 }, { 0x0646, 0xFEE5, 4 },
			{ 0x0647, 0xFEE9, 4 }, { 0x0648, 0xFEED, 2 }, { 0x0649, 0xFEEF, 2 }, { 0x064A, 0xFEF1, 4 }
		};

		public static string Fix(string str)
		{
			return Fix(str, true, true);
		}

		public static string Fix(string str, bool showTashkeel, bool useHinduNumbers)
		{
			if (string.IsNullOrEmpty(str))
				return str;
			bool hasArabic = false;
			foreach (char c in str)
			{
				if (IsArabic(c))
					hasArabic = true;
			}
			if (!hasArabic)
				return str;
			string[] lines = str.Split('\n');
			for (int i = 0; i < lines.Length; i++)
				lines[i] = Reorder(Shape(lines[i], showTashkeel, useHinduNumbers));
			return string.Join("\n", lines);
		}

		// Replaces letters by their joined forms, in logical order.
		static string Shape(string line, bool showTashkeel, bool useHinduNumbers)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				int row = Row(c);
				if (IsHaraka(c))
				{
					if (showTashkeel)
						sb.Append(c);
				}
				else if (useHinduNumbers && c >= '0' && c <= '9')
				{
					sb.Append((char)(c - '0' + 0x0660));
				}
				else if (row < 0)
				{
					sb.Append(c);
				}
				else
				{
					int prev = Neighbour(line, i, -1);
					int next = Neighbour(line, i, 1);
					bool joinsBefore = prev >= 0 && Forms(line[prev]) == 4 && Forms(c) > 1;
					if (c == '\u0644' && next >= 0 && LamAlef(line[next]) != 0)
					{
						// Lam-alef ligature: isolated form, or final form when joined before.
						sb.Append((char)(LamAlef(line[next]) + (joinsBefore ? 1 : 0)));
						for (int k = i + 1; k < next; k++)
						{
							if (showTashkeel)
								sb.Append(line[k]);
						}
						i = next;
					}
					else
					{
						bool joinsAfter = next >= 0 && Forms(c) == 4 && Forms(line[next]) > 1;
						int form = joinsBefore ? (joinsAfter ? 3 : 1) : (joinsAfter ? 2 : 0);
						sb.Append((char)(letters[row, 1] + form));
					}
				}
			}
			return sb.ToString();
		}

		// Lays a shaped line out for left-to-right drawing: the line is reversed, but a run of
		// Latin letters or digits (with the spaces and punctuation inside it) keeps its order,
		// harakat stay after their letter and brackets are mirrored.
		static string Reorder(string line)
		{
			List<string> parts = new List<string>();
			int i = 0;
			while (i < line.Length)
			{
				int j = i + 1;
				if (IsLtr(line[i]))
				{
					for (int k = j; k < line.Length && (IsLtr(line[k]) || !IsArabic(line[k])); k++)
					{
						if (IsLtr(line[k]))
							j = k + 1;
					}
					parts.Add(line.Substring(i, j - i));
				}
				else
				{
					while (j < line.Length && IsHaraka(line[j]))
						j++;
					string part = line.Substring(i, j - i);
					int m = "()[]{}<>".IndexOf(line[i]);
					if (m >= 0)
						part = "()[]{}<>"[m ^ 1] + part.Substring(1);
					parts.Add(part);
				}
				i = j;
			}
			parts.Reverse();
			return string.Concat(parts);
		}

		static int Row(char c)
		{
			for (int i = 0; i < letters.GetLength(0); i++)
			{
				if (letters[i, 0] == c)
					return i;
			}
			return -1;
		}

		// Number of forms of a letter; tatweel joins on both sides, anything else not at all.
		static int Forms(char c)
		{
			if (c == '\u0640')
				return 4;
			int row = Row(c);
			return row < 0 ? 0 : letters[row, 2];
		}

		// Index of the nearest character before (step -1) or after (step 1) that is not a haraka.
		static int Neighbour(string line, int i, int step)
		{
			i += step;
			while (i >= 0 && i < line.Length && IsHaraka(line[i]))
				i += step;
			return i >= 0 && i < line.Length ? i : -1;
		}

		// Isolated lam-alef ligature for an alef form, or 0 if c is not one.
		static int LamAlef(char c)
		{
			switch (c)
			{
				case '\u0622': return 0xFEF5;
				case '\u0623': return 0xFEF7;
				case '\u0625': return 0xFEF9;
				case '\u0627': return 0xFEFB;
			}
			return 0;
		}

		static bool IsHaraka(char c)
		{
			return c >= '\u064B' && c <= '\u0652';
		}

		static bool IsArabic(char c)
		{
			return (c >= '\u0600' && c <= '\u06FF' && !char.IsDigit(c)) || (c >= '\uFB50' && c <= '\uFEFF');
		}

		static bool IsLtr(char c)
		{
			return char.IsDigit(c) || (char.IsLetter(c) && !IsArabic(c));
		}
	}
}

// Stand-in for the CRUFLBCSNet barcode library, which no registry serves: only the Code 39
// members that SEMIG71Form calls, written from those callers.
using System.Collections.Generic;
using System.Text;
using SkiaSharp;

namespace CRUFLBCSNet.Encoder.OneD
{
    public static class Linear
    {
        // Nine elements a character, bar and space in turn from a bar; three of them are wide.
        static readonly Dictionary<char, string> code39 = new Dictionary<char, string>
        {
            {'0', "NNNWWNWNN"}, {'1', "WNNWNNNNW"}, {'2', "NNWWNNNNW"}, {'3', "WNWWNNNNN"},
            {'4', "NNNWWNNNW"}, {'5', "WNNWWNNNN"}, {'6', "NNWWWNNNN"}, {'7', "NNNWNNWNW"},
            {'8', "WNNWNNWNN"}, {'9', "NNWWNNWNN"}, {'A', "WNNNNWNNW"}, {'B', "NNWNNWNNW"},
            {'C', "WNWNNWNNN"}, {'D', "NNNNWWNNW"}, {'E', "WNNNWWNNN"}, {'F', "NNWNWWNNN"},
            {'G', "NNNNNWWNW"}, {'H', "WNNNNWWNN"}, {'I', "NNWNNWWNN"}, {'J', "NNNNWWWNN"},
            {'K', "WNNNNNNWW"}, {'L', "NNWNNNNWW"}, {'M', "WNWNNNNWN"}, {'N', "NNNNWNNWW"},
            {'O', "WNNNWNNWN"}, {'P', "NNWNWNNWN"}, {'Q', "NNNNNNWWW"}, {'R', "WNNNNNWWN"},
            {'S', "NNWNNNWWN"}, {'T', "NNNNWNWWN"}, {'U', "WWNNNNNNW"}, {'V', "NWWNNNNNW"},
            {'W', "WWWNNNNNN"}, {'X', "NWNNWNNNW"}, {'Y', "WWNNWNNNN"}, {'Z', "NWWNWNNNN"},
            {'-', "NWNNNNWNW"}, {'.', "WWNNNNWNN"}, {' ', "NWWNNNWNN"}, {'$', "NWNWNWNNN"},
            {'/', "NWNWNNNWN"}, {'+', "NWNNNWNWN"}, {'%', "NNNWNWNWN"}
        };
        const string startStop = "NWNNWNWNN";

        /// <summary>
        /// Returns the N/W pattern of *text*, with a narrow space between characters. Characters
        /// Code 39 cannot encode are dropped, and text comes back as encoded.
        /// </summary>
        public static string Code39(ref string text)
        {
            StringBuilder encoded = new StringBuilder();
            StringBuilder pattern = new StringBuilder(startStop);
            foreach (char c in text)
            {
                string element;
                if (code39.TryGetValue(c, out element))
                {
                    encoded.Append(c);
                    pattern.Append('N').Append(element);
                }
            }
            pattern.Append('N').Append(startStop);
            text = encoded.ToString();
            return pattern.ToString();
        }

        /// <summary>
        /// Sets size to the pattern's width in modules: N counts narrow, W counts nwRatio * narrow.
        /// </summary>
        public static void GetNWSize(float nwRatio, string pattern, int narrow, ref float size)
        {
            size = 0;
            foreach (char c in pattern)
            {
                if (c == 'N')
                    size += narrow;
                else if (c == 'W')
                    size += nwRatio * narrow;
            }
        }
    }
}

namespace CRUFLBCSNet.Common
{
    public static class common
    {
        public static void DrawRectangle(SKCanvas canvas, float x, float y, float width, float height)
        {
            using (SKPaint paint = new SKPaint { Color = SKColors.Black, Style = SKPaintStyle.Fill })
            {
                canvas.DrawRect(SKRect.Create(x, y, width, height), paint);
            }
        }
    }
}

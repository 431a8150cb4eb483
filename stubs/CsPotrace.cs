// Stand-in for the CsPotrace bitmap tracer, which no registry serves: only the members that
// SEMIG71Form calls. It traces outlines along pixel edges and fits no curves.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace CsPotrace
{
    public static class Potrace
    {
        /// <summary>
        /// Set by the caller. Pixel-edge outlines have no curves to optimise.
        /// </summary>
        public static bool curveoptimizing = false;

        // Size of the last traced matrix, which Export2SVG fits to the size asked for.
        static int traceWidth = 1, traceHeight = 1;

        /// <summary>
        /// [x, y] is true where the pixel, laid over white, is darker than threshold.
        /// </summary>
        public static bool[,] BitMapToBinary(Bitmap bitmap, int threshold)
        {
            bool[,] matrix = new bool[bitmap.Width, bitmap.Height];
            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    Color c = bitmap.GetPixel(x, y);
                    int brightness = ((c.R + c.G + c.B) / 3 * c.A + 255 * (255 - c.A)) / 255;
                    matrix[x, y] = brightness < threshold;
                }
            }
            return matrix;
        }

        /// <summary>
        /// Appends the outlines of the dark regions to curves, each a closed ArrayList of the
        /// Points where the outline turns.
        /// </summary>
        public static void potrace_trace(bool[,] matrix, ArrayList curves)
        {
            traceWidth = matrix.GetLength(0);
            traceHeight = matrix.GetLength(1);
            // Every edge between a dark pixel and a light one or the border, running clockwise
            // around the dark pixel, listed under the corner it starts from.
            Dictionary<Point, List<Point>> edges = new Dictionary<Point, List<Point>>();
            for (int x = 0; x < traceWidth; x++)
            {
                for (int y = 0; y < traceHeight; y++)
                {
                    if (!Dark(matrix, x, y))
                        continue;
                    if (!Dark(matrix, x, y - 1))
                        AddEdge(edges, new Point(x, y), new Point(x + 1, y));
                    if (!Dark(matrix, x + 1, y))
                        AddEdge(edges, new Point(x + 1, y), new Point(x + 1, y + 1));
                    if (!Dark(matrix, x, y + 1))
                        AddEdge(edges, new Point(x + 1, y + 1), new Point(x, y + 1));
                    if (!Dark(matrix, x - 1, y))
                        AddEdge(edges, new Point(x, y + 1), new Point(x, y));
                }
            }

            // Each corner has as many edges in as out, so a walk from any corner comes back to it.
            while (edges.Count > 0)
            {
                Point start = Point.Empty;
                foreach (Point key in edges.Keys)
                {
                    start = key;
                    break;
                }
                List<Point> loop = new List<Point>();
                Point p = start;
                do
                {
                    loop.Add(p);
                    List<Point> next = edges[p];
                    p = next[next.Count - 1];
                    next.RemoveAt(next.Count - 1);
                    if (next.Count == 0)
                        edges.Remove(loop[loop.Count - 1]);
                } while (p != start);

                ArrayList curve = new ArrayList();
                for (int i = 0; i < loop.Count; i++)
                {
                    Point a = loop[(i + loop.Count - 1) % loop.Count], b = loop[i], c = loop[(i + 1) % loop.Count];
                    if ((b.X - a.X) * (c.Y - b.Y) != (b.Y - a.Y) * (c.X - b.X))
                        curve.Add(b);
                }
                curves.Add(curve);
            }
        }

        /// <summary>
        /// One black path of the traced outlines, moved to (left, top) and scaled from the traced
        /// matrix to width x height: a fragment for the caller's own svg element.
        /// </summary>
        public static string Export2SVG(ArrayList curves, float left, float top, int width, int height)
        {
            StringBuilder d = new StringBuilder();
            foreach (ArrayList curve in curves)
            {
                for (int i = 0; i < curve.Count; i++)
                {
                    Point p = (Point)curve[i];
                    d.Append(i == 0 ? "M" : " L").Append(p.X).Append(' ').Append(p.Y);
                }
                d.Append(" Z ");
            }
            return string.Format(CultureInfo.InvariantCulture,
                "<path transform=\"translate({0} {1}) scale({2} {3})\" fill=\"black\" fill-rule=\"evenodd\" d=\"{4}\" />\r\n",
                left, top, (float)width / traceWidth, (float)height / traceHeight, d.ToString().Trim());
        }

        static bool Dark(bool[,] matrix, int x, int y)
        {
            return x >= 0 && y >= 0 && x < matrix.GetLength(0) && y < matrix.GetLength(1) && matrix[x, y];
        }

        static void AddEdge(Dictionary<Point, List<Point>> edges, Point from, Point to)
        {
            List<Point> list;
            if (!edges.TryGetValue(from, out list))
                edges[from] = list = new List<Point>();
            list.Add(to);
        }
    }
}

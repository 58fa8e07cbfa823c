/*
 * Builds a palette of up to 2^bpp colors from an image using octree color quantization.
 * FindOptimalPalette reads each pixel as 32-bit ARGB, skips fully transparent ones, and passes the
 * rest to AddColor. AddColor files each color into the tree using one bit of each of R, G and B
 * per level. Whenever the leaf count passes 2^bpp, ReduceTree folds the newest node at the deepest
 * populated level into a leaf, found through the per-level lists that Node.Create keeps in the
 * shared reducibleNodes array. FillPalette then writes each leaf's average color in depth-first
 * order.
 */
namespace Obrotro.IconConverter.ImageProcessing
{
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;

    internal static class OctreeQuantizer
    {
        public static Color[] FindOptimalPalette(Image image, short bpp)
        {
            /* Create the optimal palette */
            Bitmap bitmap = null;

            try
            {
                // The caller's image is disposed in both branches: here when it is not a Bitmap,
                // or by the finally block when it is. It must not be used after this call.
                bitmap = image as Bitmap;
                if (bitmap == null)
                {
                    bitmap = new Bitmap(image);
                    image.Dispose();
                }

                Node octree = null;
                // Holds one linked-list head per tree level 0 through 8. Leaves sit at level bpp,
                // so only levels below it ever receive nodes.
                var reducibleNodes = new Node[9];

                /* Build up the octree */
                var bitmapData = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                try
                {
                    for (var i = 0; i < bitmap.Height; i++)
                    {
                        for (var j = 0; j < bitmap.Width; j++)
                        {
                            // Locking as Format32bppArgb gives 4 bytes per pixel. Rows are
                            // addressed by Stride, the locked row length in bytes, rather than by
                            // Width * 4.
                            var pixelStart = (i * bitmapData.Stride) + (j * 4);
                            var p = Marshal.ReadInt32(bitmapData.Scan0, pixelStart);
                            var color = Color.FromArgb(p);

                            if (color.A == 0)
                            {
                                continue;  /* Ignore fully transparent pixels */
                            }

                            AddColor(ref octree, color, bpp, 0, reducibleNodes);
                            // Keeps the tree at no more than 2^bpp leaves (16 for bpp 4), which
                            // lets FillPalette stay inside the palette array.
                            while(octree.GetLeafCount() > (1 << bpp))
                            {
                                ReduceTree(bpp, reducibleNodes);
                            }
                        }
                    }
                }
                finally
                {
                    bitmap.UnlockBits(bitmapData);
                }

                // Slots beyond the leaf count keep the default Color. An image whose pixels are
                // all fully transparent leaves octree null, so every slot stays default.
                var palette = new Color[1 << bpp];
                var index = 0;
                if (octree != null)
                {
                    FillPalette(octree, palette, ref index);
                }

                return palette;
            }
            finally
            {
                if (bitmap != null)
                {
                    bitmap.Dispose();
                }
            }
        }

        /* private Add a color into the OcTree */
        private static void AddColor(ref Node node, Color c, short bpp, int level, Node[] reducibleNodes)
        {
            /* If the node doesn't exist, create it */
            if (node == null)
            {
                node = Node.Create(level, bpp, reducibleNodes);
            }

            /* If a leaf, increment the count */
            if (node.IsLeaf)
            {
                node.AddPixel(c);
                return;   /* Recurse a level deeper if the node is not a leaf */
            }
            // The child index takes bit (7 - level) of R, G and B as bits 2, 1 and 0. For (200,
            // 100, 50), level 0 reads 1, 0, 0 and gives index 4; level 1 reads 1, 1, 0 and gives
            // 6.
            var shift = 7 - level;
            var mask = 1 << shift;
            var index = (((c.R & mask) >> shift) << 2) | (((c.G & mask) >> shift) << 1) | ((c.B & mask) >> shift);

            AddColor(ref node.Child[index], c, bpp, level + 1, reducibleNodes);
        }

        /* private Reduce the depth of the tree */
        private static void ReduceTree(int bpp, Node[] reducibleNodes)
        {
            /* Find the deepest level containing at least one reducible node */
            var depth = bpp - 1;
            // Falls back to level 0 when no deeper list has nodes. A node that has been reduced is
            // already off its list, so it is never chosen twice.
            while ((depth > 0) && (reducibleNodes[depth] == null))
            {
                --depth;
            }

            /* Reduce the node most recently added to the list at level */
            var node = reducibleNodes[depth];
            reducibleNodes[depth] = node.Next;
            node.Reduce();
        }

        private static void FillPalette(Node node, Color[] palette, ref int index)
        {
            if (node.IsLeaf)
            {
                // Averages come out as opaque colors, so any partial alpha in the source pixels is
                // dropped.
                palette[index] = Color.FromArgb(node.R, node.G, node.B);
                ++index;
                return;
            }
            for (var i = 0; i < 8; i++)
            {
                if (node.Child[i] != null)
                {
                    FillPalette(node.Child[i], palette, ref index);
                }
            }
        }

        private class Node
        {
            /// <summary>
            /// Running sums and pixel count. R, G and B divide the sums by _numPixels, and a node
            /// with no pixels reports 0.
            /// </summary>
            private int _numPixels;
            private int _r, _g, _b;

            private Node()
            {
                Child = new Node[8];
            }

            public static Node Create(int level, int bpp, Node[] reducibleNodes)
            {
                // A node at level bpp is a leaf from the start. Any shallower node is pushed onto
                // the front of its level's list, so ReduceTree picks the newest first.
                var node = new Node { IsLeaf = (level == bpp) };
                if (!node.IsLeaf)
                {
                    node.Next = reducibleNodes[level];
                    reducibleNodes[level] = node;
                }
                return node;
            }

            public bool IsLeaf { get; private set; }

            /* Return the number of leaf nodes in the node tree */
            public int GetLeafCount()
            {
                if (IsLeaf)
                {
                    return 1;
                }
                var leafCount = 0;
                for (var i = 0; i < Child.Length; i++)
                {
                    if (Child[i] != null)
                    {
                        leafCount += Child[i].GetLeafCount();
                    }
                }
                return leafCount;
            }

            public void AddPixel(Color c)
            {
                ++_numPixels;
                _r += c.R;
                _g += c.G;
                _b += c.B;
            }

            public void Reduce()
            {
                for (var i = 0; i < 8; i++)
                {
                    if (Child[i] == null)
                    {
                        continue;
                    }
                    // Children's raw sums and counts are merged, not their averages, so the result
                    // stays weighted by pixel count. Children with R sums of 200 over 2 pixels and
                    // 50 over 1 give 250 over 3, so R is 83.
                    _r += Child[i]._r;
                    _g += Child[i]._g;
                    _b += Child[i]._b;
                    _numPixels += Child[i]._numPixels;
                    Child[i] = null;
                }
                IsLeaf = true;
            }

            /* Reducible list methods */
            public Node Next { get; private set; }

            /* Children */
            public Node[] Child { get; private set; }

            /* Color components */
            public int R { get { return _numPixels != 0 ? _r / _numPixels : 0; } }
            public int G { get { return _numPixels != 0 ? _g / _numPixels : 0; } }
            public int B { get { return _numPixels != 0 ? _b / _numPixels : 0; }  }
        }
    }
}

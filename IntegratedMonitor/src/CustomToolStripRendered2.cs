/*
 * Renderer using CustomColorTable2 colors that draws disabled item images almost transparent and
 * turns hovered item text black.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

public class CustomToolStripRendered2 : ToolStripProfessionalRenderer
{
    public CustomToolStripRendered2(CustomColorTable2 colorTable)
        : base(colorTable)
    {

    }


    protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
    {
        Image image = e.Item.Image;
        if (!e.Item.Enabled && image != null)
        {
            Graphics graphics = e.Graphics;
            ColorMatrix colorMatrix = new ColorMatrix();
            // Matrix33 scales alpha; 0.08 leaves about 8% opacity, e.g. a fully opaque pixel's
            // alpha 255 becomes about 20.
            colorMatrix.Matrix33 = .08F;
            ImageAttributes imgAttrs = new ImageAttributes();
            imgAttrs.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            // Full source rectangle scales the whole image into the item's image area.
            graphics.DrawImage(image, e.ImageRectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imgAttrs);                        
            imgAttrs.Dispose();
        }
        else
        {
            base.OnRenderItemImage(e);
        }
    }

    /// <summary>
    /// Use this to change text color when mouse is over
    /// </summary>
    protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
    {
        // Bounds are in tool strip client coordinates, so the screen cursor position is converted
        // first.
        if (e.Item.Bounds.Contains(e.ToolStrip.PointToClient(Cursor.Position)))
        {
            e.TextColor = Color.Black;
        }

        base.OnRenderItemText(e);
    }
}

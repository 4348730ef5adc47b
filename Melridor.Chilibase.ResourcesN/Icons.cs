/*
 * Holds each icon the program shows as a static field, either taken straight from an icon resource
 * or converted from a bitmap in Images. CreateIcon turns a bitmap into an icon, and CreateGrayed
 * redraws a bitmap at lower opacity before passing it to CreateIcon. All fields are built together
 * when Icons is first touched, so a failure in any of them surfaces as a
 * TypeInitializationException.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Melridor.Chilibase.ResourcesN.Properties;


namespace Melridor.Chilibase.ResourcesN
{
  public class Icons
  {
    public static System.Drawing.Icon DialogIcon = Resources.CB_32x32;
    /// <summary>
    /// Reading Images here runs the Images initializer first, and each icon captures the bitmap
    /// Images holds at that moment, so reassigning an Images field later does not change these
    /// icons.
    /// </summary>
    public static System.Drawing.Icon FolderInSync = CreateIcon(Images.FolderInSync);
    public static System.Drawing.Icon FolderInSyncWithErrors = CreateIcon(Images.FolderInSyncWithErrors);
    public static System.Drawing.Icon FolderSyncCompleted = CreateIcon(Images.FolderSyncCompleted);
    public static System.Drawing.Icon FolderSyncCompletedWithErrors = CreateIcon(Images.FolderSyncCompletedWithErrors);
    public static System.Drawing.Icon SyncException = CreateIcon(Images.SyncException);
    public static System.Drawing.Icon Person = CreateIcon(Images.Person);
    /// <summary>
    /// The Grayed variants keep their colors and lower only the opacity, as done in CreateGrayed.
    /// </summary>
    public static System.Drawing.Icon PersonGrayed = CreateGrayed(Images.Person);
    public static System.Drawing.Icon PersonWithContact = CreateIcon(Images.PersonWithContact);
    public static System.Drawing.Icon PersonWithContactGrayed = CreateGrayed(Images.PersonWithContact);
    public static System.Drawing.Icon Me = CreateIcon(Images.Me);
    public static System.Drawing.Icon MeGrayed = CreateGrayed(Images.Me);
    public static System.Drawing.Icon Spam = CreateIcon(Images.Spam);
    public static System.Drawing.Icon SpamGrayed = CreateGrayed(Images.Spam);
    public static System.Drawing.Icon ConcretIdentifierPattern = CreateIcon(Images.ConcretIdentifierPattern);
    public static System.Drawing.Icon ConcretIdentifierPatternGrayed = CreateGrayed(Images.ConcretIdentifierPattern);
    public static System.Drawing.Icon AliasIdentifierPattern = CreateIcon(Images.AliasIdentifierPattern);
    public static System.Drawing.Icon AliasIdentifierPatternGrayed = CreateGrayed(Images.AliasIdentifierPattern);
    public static System.Drawing.Icon AddressIdentifierPattern = CreateIcon(Images.AddressIdentifierPattern);
    public static System.Drawing.Icon AddressIdentifierPatternGrayed = CreateGrayed(Images.AddressIdentifierPattern);
    public static System.Drawing.Icon Identifier = CreateIcon(Images.Identifier);
    public static System.Drawing.Icon IdentifierGrayed = CreateGrayed(Images.Identifier);
    public static System.Drawing.Icon IdentifierOnBlackList = CreateIcon(Images.IdentifierOnBlackList);
    public static System.Drawing.Icon IdentifierOnBlackListGrayed = CreateGrayed(Images.IdentifierOnBlackList);

    public static System.Drawing.Icon SortAscending = Resources.Icon2;
    public static System.Drawing.Icon SortDescending = Resources.Icon1;


    #region Private methods
    /// <summary>
    /// The cast needs source to be a Bitmap at runtime, or it throws InvalidCastException. GetHicon
    /// makes a new icon handle from the pixels, and FromHandle wraps that handle.
    /// </summary>
    private static System.Drawing.Icon CreateIcon(System.Drawing.Image source)
    {
      Bitmap bitmap = (Bitmap)source;
      return Icon.FromHandle(bitmap.GetHicon());
    }

    private static System.Drawing.Icon CreateGrayed(System.Drawing.Image source)
    {
      using (Image image = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb))
      using (Graphics g = Graphics.FromImage(image))
      using (ImageAttributes attributes = new ImageAttributes())
      {
        // Red, green and blue pass through unchanged and alpha is scaled by 0.2, so an opaque
        // pixel with alpha 255 is drawn at 51 and a transparent one stays at 0.
        attributes.SetColorMatrix(new ColorMatrix(
          new float[][]
          {
            new float[] {1, 0, 0, 0, 0},
            new float[] {0, 1, 0, 0, 0},
            new float[] {0, 0, 1, 0, 0},
            new float[] {0, 0, 0, 0.2f, 0},
            new float[] {0, 0, 0, 0, 1}
          }),
          ColorMatrixFlag.Default,
          ColorAdjustType.Bitmap);
        // The source and destination rectangles both cover the full image, so pixels are copied
        // one to one with no scaling.
        g.DrawImage(source,
          new Rectangle(0, 0, source.Width, source.Height),
        0, 0, source.Width, source.Height,
        GraphicsUnit.Pixel,
        attributes);
        // The icon handle is created before the using blocks dispose the temporary bitmap and
        // graphics.
        return CreateIcon(image);
      }
    }
    #endregion
  }
}

/*
 * Three layout choices: vertical, or horizontal in small or big size.
 */
namespace Galratec.AndroidApp
{
  public enum UpvoteUIManagerLayout
  {
    Vertical,
    HorizontalSmall,
    HorizontalBig,
  }
}

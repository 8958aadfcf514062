/*
 * Map modes: neutral, or creating, completing or viewing a spec.
 */
namespace Galratec.AndroidApp
{
  public enum MapModes
  {
    Neutral,
    CreateSpec,
    CompleteSpec,
    ViewSpec,
  }
}

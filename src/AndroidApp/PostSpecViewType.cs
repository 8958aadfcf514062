/*
 * Spec view choices: an answer, or standalone with or without location.
 */
namespace Galratec.AndroidApp
{
  public enum PostSpecViewType
  {
    SpecAnswer,
    SpecStandaloneLocationKnown,
    ShowSpecStandaloneNoLocation,
  }
}

using System;
using Android.Content;

namespace Galratec.AndroidApp
{
  /// <summary>
  /// Action command name we pass as GlobalTapped() action names.
  /// </summary>
  static class ActionName
  {
    // Complete spec. :)
    public const string Complete = "ACTION_COMPLETE";

    // 'Repeat' an existing spec as it's new owner.
    public const string Repeat = "ACTION_REPEAT";

    // Create a new spec
    public const string Create = "ACTION_CREATE";
  }
}

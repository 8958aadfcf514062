/*
 * Holds only string constants: a photo directory name, then for each fragment screen a tag string
 * paired with a shorter back stack string, except the Chunk1 screen, which has a tag alone.
 */
using Android.App;
using Android.Net;
using Android.OS;

using Galratec.Common;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp.Helpers
{
  public static class AnalyticsHelper
  {
    /// <summary>
    /// SignupProfileActivity.TakePhoto passes the same "Submittals" text as a literal, so the two
    /// places must change together.
    /// </summary>
    public const string SUBMITTAL_PHOTO_DIRECTORY_NAME = "Submittals";

    /// <summary>
    /// Has no matching back stack constant, unlike every other fragment entry below.
    /// </summary>
    public const string CHUNK1_TEST_FRAGMENT_TAG = "Chunk1Testragment";
    public const string DISPLAY_USER_FRAGMENT_TAG = "DisplayUserFragment";
    public const string DISPLAY_USER_FRAGMENT_BACKSTACK = "DisplayUser";
    public const string SPEC_LIST_FRAGMENT_TAG = "SpecListFragment";
    public const string SPEC_LIST_FRAGMENT_BACKSTACK = "SpecList";
    public const string SPEC_SET_LOCATION_FRAGMENT_TAG = "SpecSetLocationFragment";
    public const string SPEC_SET_LOCATION_FRAGMENT_BACKSTACK = "SpecSetLocation";
    public const string SPEC_FRAGMENT_TAG = "SpecFragment";
    public const string SPEC_FRAGMENT_BACKSTACK = "Spec";
    public const string SPEC_SUBMISSION_FRAGMENT_TAG = "SpecSubmissionFragment";
    public const string SPEC_SUBMISSION_FRAGMENT_BACKSTACK = "SpecSubmission";
    public const string SUBMITAL_FRAGMENT_TAG = "SubmitalFragment";
    public const string SUBMITAL_FRAGMENT_BACKSTACK = "Submital";
    public const string TESTMAP_FRAGMENT_TAG = "TestMapFragment";
    public const string TESTMAP_FRAGMENT_BACKSTACK = "TestMap";
    public const string CARDLAYOUT_FRAGMENT_TAG = "CardLayoutFragment";
    public const string CARDLAYOUT_FRAGMENT_BACKSTACK = "CardLayout";
  }
}

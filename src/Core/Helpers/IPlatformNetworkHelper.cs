using Galratec.Core.ViewModels;

namespace Galratec.Core.Helpers 
{
  internal interface IPlatformNetworkHelper
  {
    /// <summary>
    /// Lets shared code ask the platform about connectivity without depending on Android types.
    /// </summary>
    bool IsNetworkConnected { get; }
  }
}

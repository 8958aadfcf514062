/*
 * Lets shared code ask the platform whether a network connection exists.
 */
using Galratec.Core.ViewModels;

namespace Galratec.Core.Helpers 
{
  public interface IPlatformNetworkHelper
  {
    bool IsNetworkConnected { get; }
  }
}

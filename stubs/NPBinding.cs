// Stand-in for VoxelBusters' native plugins: the native alert and the review prompt are printed,
// not shown.
using UnityEngine;
using VoxelBusters.NativePlugins;

public static class NPBinding
{
    public static readonly NativeUI UI = new NativeUI();
    public static readonly NativeUtility Utility = new NativeUtility();
}

namespace VoxelBusters.NativePlugins
{
    public class NativeUI
    {
        public void ShowAlertDialogWithSingleButton(string title, string message, string button) =>
            Debug.Log("alert: " + title + ":" + message + " [" + button + "]");
    }

    public class NativeUtility
    {
        public readonly RateMyApp RateMyApp = new RateMyApp();
    }

    public class RateMyApp
    {
        public void AskForReviewNow() => Debug.Log("review prompt: rate this app");
    }
}

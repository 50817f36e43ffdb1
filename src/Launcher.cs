/*
 * Starts the program either as the level editor or as the game. Main looks for an "-editor"
 * command-line argument. If it is present, Main sets the designer flag and runs the editor form
 * through Windows Forms. Otherwise it builds the DirectX desktop platform, keeps it in the static
 * Platform field and hands it to a new GameMain. The other methods, and the static constructor
 * that runs before Main, do no work here: they put their arguments in an object array and pass it
 * through CallBridge.
 */
using System;
using System.Net.Mail;
using DXVision;

internal static class Launcher
{
    internal static DXVision.DXPlatform Platform;

    static GameMain GameWindow;

    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
    static extern bool SetProcessDPIAware();

    static Launcher()
    {
        CallBridge.anl().pet(CallBridge.ann(), "", null);
    }

    static void Initialize()
    {
        CallBridge.anl().pet(CallBridge.ann(), "", null);
    }

    [STAThread]
    static void Main()
    {
        // The level editor is the same program, started with -editor; it runs in editor mode.
        if (Array.IndexOf(Environment.GetCommandLineArgs(), "-editor") > 0)
        {
            // Set before the editor form is constructed, so the form and everything it creates
            // already see designer mode.
            DXGame.IsInDesigner = true;
            System.Windows.Forms.Application.Run(new ZX.Editor.FMain());
            return;
        }
        // Kept in an internal static field, so the rest of the assembly can reach the platform
        // after Main has started the game.
        Platform = new DXPlatform_Desktop.DXPlatform_DirectX();
        GameWindow = new GameMain();
        GameWindow.Run(Platform);
    }

    static void MainUnsafe(string[] args)
    {
        object[] parameters = new object[] { args };
        CallBridge.anl().pet(CallBridge.ann(), "", parameters);
    }

    internal static void Start(string[] args)
    {
        object[] parameters = new object[] { args };
        CallBridge.anl().pet(CallBridge.ann(), "", parameters);
    }

    static void OnApplicationEvent(object sender, EventArgs e)
    {
        object[] parameters = new object[] { sender, e };
        CallBridge.anl().pet(CallBridge.ann(), "", parameters);
    }

    static void RunGame(DXVision.DXPlatform platform, GameMain window)
    {
        object[] parameters = new object[] { platform, window };
        CallBridge.anl().pet(CallBridge.ann(), "", parameters);
    }

    private static void ConfigUnhandled()
    {
        CallBridge.anl().pet(CallBridge.ann(), "", null);
    }

    private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        object[] parameters = new object[] { sender, e };
        CallBridge.anl().pet(CallBridge.ann(), "", parameters);
    }

    private static void ExceptionSentToDeveloper(Exception e)
    {
        object[] parameters = new object[] { e };
        CallBridge.anl().pet(CallBridge.ann(), "", parameters);
    }

    private static void HandleException(Exception e)
    {
        object[] parameters = new object[] { e };
        CallBridge.anl().pet(CallBridge.ann(), "", parameters);
    }

    static MailMessage MailSender()
    {
        // If the forwarded call returns anything other than a MailMessage, this cast throws
        // InvalidCastException; a null result passes through as null.
        return (MailMessage)CallBridge.anl().pjf(CallBridge.ann(), "j5T%U:ZfOT", null);
    }

    static void ConfigurePlatform(DXVision.DXPlatform platform)
    {
        object[] parameters = new object[] { platform };
        CallBridge.anl().pet(CallBridge.ann(), "", parameters);
    }
}

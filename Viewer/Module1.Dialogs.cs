/*
 * Builds the WPF About and Registration dialogs inside fixed-layout structs, and stores and
 * restores the registration with DPAPI. Managed objects are kept in handle slots at byte offsets,
 * and event lambdas capture the struct pointer. Each *_Construct fills its slots and each
 * *_Destroy frees them, so they must be paired. The AppController_Show* methods do this on a stack
 * struct, with try/finally around the modal ShowDialog. When the user presses OK with both a name
 * and a key, the registration is protected, written to Registration.xml beside the database and
 * assigned to the controller. load_registration reverses that path.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Xml.Serialization;

/// <summary>
/// The About and Registration dialogs, their Link and PasteButtons, and the registration file.
/// Layouts (32-bit): Link: signal&lt;void()&gt; 0 (16 bytes), Hyperlink 16, TextBlock 20 (Link_GetTextBlock),
/// click handler 24. AboutDialog: window 0, email support Link 4, accepted flag 60.
/// PasteButton: timer 0, button 4, text box 8. RegistrationDialog: name box 0, key box 4, their
/// PasteButtons 8 and 20, window 48.
/// </summary>
internal partial class Module1
{
    internal static unsafe Link* Link_Construct(Link* self, string text)
    {
        // The signal at offset 0 is built first and destroyed last in Link_Destroy.
        Signal_Construct((boost.signals2.VoidSignal*)self);
        Hyperlink hyperlink = new Hyperlink(new Run(text));
        HyperlinkHandle_Construct((HyperlinkHandle*)((byte*)self + 16), hyperlink);
        TextBlockHandle_Construct((TextBlockHandle*)((byte*)self + 20), new TextBlock(hyperlink));
        // The handler delegate is kept at offset 24 so Link_Destroy can remove this same instance;
        // a freshly made lambda would not match and would stay subscribed.
        RoutedEventHandler handler = (sender, e) => Link_OnClick(self, sender, e);
        hyperlink.Click += handler;
        ClickHandlerHandle_Construct((ClickHandlerHandle*)((byte*)self + 24), handler);
        return self;
    }

    internal static unsafe void Link_Destroy(Link* self)
    {
        // The click handler is unsubscribed before any handle is freed, undoing the construction
        // steps in reverse.
        HyperlinkHandle_Get((HyperlinkHandle*)((byte*)self + 16)).Click -= ClickHandlerHandle_Get((ClickHandlerHandle*)((byte*)self + 24));
        ClickHandlerHandle_Free((ClickHandlerHandle*)((byte*)self + 24));
        TextBlockHandle_Free((TextBlockHandle*)((byte*)self + 20));
        HyperlinkHandle_Free((HyperlinkHandle*)((byte*)self + 16));
        Signal_Destroy((boost.signals2.VoidSignal*)self);
    }

    internal static unsafe AboutDialog* AboutDialog_Construct(AboutDialog* self)
    {
        *(sbyte*)((byte*)self + 60) = 0;
        // The link lives at offset 4, and clicking it raises its signal, which runs
        // OnEmailSupport.
        Link* link = Link_Construct((Link*)((byte*)self + 4), "Email support");
        Signal_Connect(link, (delegate*<z.EmailSupportHandler*, void>)&OnEmailSupport, null, null);
        Window window = new Window();
        // The window handle occupies offset 0, which AboutDialog_Destroy frees.
        AllocateWindowHandleAt((WindowHandle*)self, window);
        window.Title = "About Visual Time Spent";
        window.SizeToContent = SizeToContent.WidthAndHeight;
        init_dialog(window);
        Grid grid = new Grid();
        init_grid(grid);
        add_auto_row_definition(grid);
        add_auto_row_definition(grid);
        add_auto_row_definition(grid);
        TextBlock text = new TextBlock();
        text.Text = "Visual Time Spent\nVersion " + typeof(Module1).Assembly.GetName().Version;
        text.TextAlignment = TextAlignment.Center;
        init_centered_text_block(text);
        // The grid rows hold the title text (0), the support link (1) and OK (2).
        add_child(grid, text, 0, 0);
        TextBlock link_block = Link_GetTextBlock(link);
        init_centered_text_block(link_block);
        add_top_related_control_margin(link_block);
        add_child(grid, link_block, 1, 0);
        Button ok = new Button();
        ok.Content = "OK";
        ok.IsDefault = true;
        init_button(ok);
        add_top_unrelated_control_margin(ok);
        // The lambda holds the raw self pointer; the dialog lives on the stack of
        // AppController_ShowAboutDialog, which keeps it alive across the modal ShowDialog.
        ok.Click += (sender, e) => AboutDialog_OnOkClick(self, sender, e);
        add_child(grid, ok, 2, 0);
        window.Content = grid;
        return self;
    }

    internal static unsafe void AboutDialog_OnOkClick(AboutDialog* self, object sender, RoutedEventArgs e)
    {
        try
        {
            // Exceptions are passed to handle_unhandled_exception instead of leaving the WPF click
            // event.
            AcceptDialog(self);
        }
        catch (Exception exception)
        {
            handle_unhandled_exception(exception);
        }
    }

    internal static unsafe void AboutDialog_Destroy(AboutDialog* self)
    {
        Link_Destroy((Link*)((byte*)self + 4));
        FreeWindowHandle((WindowHandle*)self);
    }

    internal static unsafe void AppController_ShowAboutDialog(AppController* controller)
    {
        AboutDialog dialog;
        // The dialog is built on the stack, and the finally destroys it even when centering or
        // ShowDialog throws.
        AboutDialog_Construct(&dialog);
        try
        {
            Window window = GetDialogWindow(&dialog);
            CenterDialog(controller, window);
            window.ShowDialog();
        }
        finally
        {
            AboutDialog_Destroy(&dialog);
        }
    }

    /// <summary>
    /// The timer keeps the button's enabled state in step with the clipboard.
    /// </summary>
    internal static unsafe PasteButton* PasteButton_Construct(PasteButton* self, TextBox box)
    {
        TextBoxHandle_Construct((TextBoxHandle*)((byte*)self + 8), box);
        Button button = new Button();
        button.Content = "Paste";
        init_button(button);
        button.Click += (sender, e) => PasteButton_OnClick(self, sender, e);
        ButtonHandle_Construct((ButtonHandle*)((byte*)self + 4), button);
        DispatcherTimer timer = new DispatcherTimer();
        // The clipboard is checked every 500 ms. PasteButton_UpdateEnabled runs once before Start,
        // so the button starts in the right state without waiting for the first tick.
        timer.Interval = TimeSpan.FromMilliseconds(500);
        timer.Tick += (sender, e) => PasteButton_OnTimerTick(self, sender, e);
        TimerHandle_Construct((TimerHandle*)self, timer);
        PasteButton_UpdateEnabled(self);
        timer.Start();
        return self;
    }

    internal static unsafe void PasteButton_Destroy(PasteButton* self)
    {
        // A running timer would tick on the freed object.
        TimerHandle_Get((TimerHandle*)self).Stop();
        // The remaining handles are freed only after the timer has stopped.
        TimerHandle_Free((TimerHandle*)self);
        FreeHandle((ButtonHandle*)((byte*)self + 4));
        FreeHandle((TextBoxHandle*)((byte*)self + 8));
    }

    /// <summary>
    /// One row of the registration grid: its label, the box at row * 4 and its PasteButton.
    /// </summary>
    static unsafe void RegistrationDialog_AddBox(RegistrationDialog* self, Grid grid, uint row, string caption)
    {
        add_auto_row_definition(grid);
        Label label = new Label();
        label.Content = caption;
        init_label_for_right_control(label);
        label.VerticalAlignment = VerticalAlignment.Center;
        TextBox box = new TextBox();
        init_text_box(box);
        box.MinWidth = 250.0;
        label.Target = box;
        // Row 0 places the name box at 0 and its PasteButton at 8; row 1 places the key box at 4
        // and its PasteButton at 20, matching the layout above.
        TextBoxHandle_Construct((TextBoxHandle*)((byte*)self + row * 4), box);
        PasteButton* paste = PasteButton_Construct((PasteButton*)((byte*)self + 8 + row * 12), box);
        Button button = PasteButton_GetButton(paste);
        init_left_margin(button);
        // The top margin is left off the first row so the grid starts flush.
        if (row != 0)
        {
            add_top_related_control_margin(label);
            add_top_related_control_margin(box);
            add_top_related_control_margin(button);
        }
        add_child(grid, label, row, 0);
        add_child(grid, box, row, 1);
        add_child(grid, button, row, 2);
    }

    static Button RegistrationDialog_AddButton(Panel panel, string caption, RoutedEventHandler click)
    {
        Button button = new Button();
        button.Content = caption;
        init_button(button);
        // Only buttons after the first in a panel get a left margin.
        if (panel.Children.Count != 0)
        {
            init_left_margin(button);
        }
        if (click != null)
        {
            button.Click += click;
        }
        panel.Children.Add(button);
        return button;
    }

    internal static unsafe RegistrationDialog* RegistrationDialog_Construct(RegistrationDialog* self)
    {
        Window window = new Window();
        AllocateWindowHandleAt((WindowHandle*)((byte*)self + 48), window);
        window.Title = "Registration";
        window.SizeToContent = SizeToContent.WidthAndHeight;
        init_dialog(window);
        Grid grid = new Grid();
        init_grid(grid);
        add_auto_column_definition(grid);
        add_star_column_definition(1.0, grid);
        add_auto_column_definition(grid);
        // Rows 0 and 1 hold the boxes, row 2 the order/support actions and row 3 OK/Cancel; the
        // last two span all three columns.
        RegistrationDialog_AddBox(self, grid, 0, "_Name:");
        RegistrationDialog_AddBox(self, grid, 1, "_Key:");
        add_auto_row_definition(grid);
        add_auto_row_definition(grid);
        StackPanel actions = new StackPanel();
        actions.Orientation = Orientation.Horizontal;
        init_top_unrelated_control_margin(actions);
        RegistrationDialog_AddButton(actions, "Order now", (sender, e) => RegistrationDialog_OnOrderNowClick(self, sender, e));
        RegistrationDialog_AddButton(actions, "Email support", (sender, e) => RegistrationDialog_OnEmailSupportClick(self, sender, e));
        add_child(grid, actions, 2, 0);
        Grid.SetColumnSpan(actions, 3);
        StackPanel buttons = new StackPanel();
        buttons.Orientation = Orientation.Horizontal;
        buttons.HorizontalAlignment = HorizontalAlignment.Right;
        init_top_unrelated_control_margin(buttons);
        RegistrationDialog_AddButton(buttons, "OK", (sender, e) => RegistrationDialog_OnOkClick(self, sender, e)).IsDefault = true;
        // Cancel needs no handler: as an IsCancel button, WPF closes the modal window with
        // DialogResult false.
        RegistrationDialog_AddButton(buttons, "Cancel", null).IsCancel = true;
        add_child(grid, buttons, 3, 0);
        Grid.SetColumnSpan(buttons, 3);
        window.Content = grid;
        return self;
    }

    internal static unsafe void RegistrationDialog_OnOkClick(RegistrationDialog* self, object sender, RoutedEventArgs e)
    {
        try
        {
            // Setting DialogResult to true closes the window, and ShowDialog returns true.
            RegistrationDialog_GetWindow(self).DialogResult = true;
        }
        catch (Exception exception)
        {
            handle_unhandled_exception(exception);
        }
    }

    internal static unsafe void RegistrationDialog_Destroy(RegistrationDialog* self)
    {
        // The members are torn down in reverse order of construction: the PasteButtons first, then
        // the boxes, then the window.
        PasteButton_Destroy((PasteButton*)((byte*)self + 20));
        PasteButton_Destroy((PasteButton*)((byte*)self + 8));
        FreeHandle((TextBoxHandle*)((byte*)self + 4));
        FreeHandle((TextBoxHandle*)self);
        FreeWindowHandle((WindowHandle*)((byte*)self + 48));
    }

    /// <summary>
    /// The name and key as typed, in the narrow strings marshal_as makes (the ANSI code page);
    /// empty when either is empty.
    /// </summary>
    internal static unsafe boost.OptionalRegInfo* RegistrationDialog_GetRegInfo(RegistrationDialog* self, boost.OptionalRegInfo* result)
    {
        OptionalRegInfo_Construct(result);
        RegInfo info;
        // Encoding.Default converts each text with the ANSI code page; the name goes to offset 0
        // and the key to 28.
        NarrowString_FromBytes((std.NarrowString*)&info, Encoding.Default.GetBytes(TextBoxHandle_Get((TextBoxHandle*)self).Text));
        NarrowString_FromBytes((std.NarrowString*)((byte*)&info + 28), Encoding.Default.GetBytes(TextBoxHandle_Get((TextBoxHandle*)((byte*)self + 4)).Text));
        // For example, name "A" with an empty key leaves the optional empty.
        if (!String_IsEmpty((std.NarrowString*)&info) && !String_IsEmpty((std.NarrowString*)((byte*)&info + 28)))
        {
            OptionalRegInfo_Assign(result, &info);
        }
        // The local info is destroyed whether or not it was assigned.
        RegInfo_Destroy(&info);
        return result;
    }

    /// <summary>
    /// The controller's "register" action: a registration entered and accepted is kept in the
    /// registration file and by the controller, and the user is thanked.
    /// </summary>
    internal static unsafe void AppController_ShowRegistrationDialog(int controller)
    {
        RegistrationDialog dialog;
        RegistrationDialog_Construct(&dialog);
        try
        {
            Window window = RegistrationDialog_GetWindow(&dialog);
            // controller arrives as an int and is used as an address: offset 12 holds its optional
            // registration, and offset 8 a MainWindow pointer.
            CenterDialog((AppController*)controller, window);
            if (window.ShowDialog() == true)
            {
                boost.OptionalRegInfo reg_info;
                RegistrationDialog_GetRegInfo(&dialog, &reg_info);
                try
                {
                    // With either box empty, nothing is saved or assigned and no thanks are shown.
                    if (!IsOptionalEmpty(&reg_info))
                    {
                        save_registration(GetOptionalValuePointer(&reg_info));
                        OptionalRegInfo_Assign((boost.OptionalRegInfo*)(controller + 12), GetOptionalValuePointer(&reg_info));
                        ShowRegistrationThanks(MainWindow_GetWindow(*(MainWindow**)(controller + 8)));
                    }
                }
                finally
                {
                    // The optional is reset in a finally, so it is cleared even when saving or
                    // showing the thanks throws.
                    OptionalRegInfo_Reset(&reg_info);
                }
            }
        }
        finally
        {
            RegistrationDialog_Destroy(&dialog);
        }
    }

    /// <summary>
    /// Registration.xml, beside the database.
    /// </summary>
    internal static string RegistrationFileName()
    {
        // This shares the folder resolution (VISUALTIMESPENT_DATA or local application data) and
        // the folder creation of DatabaseFileName.
        return Path.Combine(Path.GetDirectoryName(DatabaseFileName()), "Registration.xml");
    }

    internal static unsafe void NarrowString_FromBytes(std.NarrowString* text, byte[] bytes)
    {
        *(int*)((byte*)text + 20) = 15;
        *(int*)((byte*)text + 16) = 0;
        *(sbyte*)text = 0;
        // For an empty array, fixed yields a null pointer, and Append is called with length 0.
        fixed (byte* chars = bytes)
        {
            NarrowString_Append((std.basic_string*)text, (sbyte*)chars, (uint)bytes.Length);
        }
    }

    /// <summary>
    /// DPAPI for the current user, as base64 text in a wide string.
    /// </summary>
    static unsafe void ProtectString(std.WideString* target, std.NarrowString* text)
    {
        // The byte count is the length field at offset 16; a 5-byte name gives a 5-byte array.
        byte[] bytes = new byte[*(int*)((byte*)text + 16)];
        Marshal.Copy((IntPtr)NarrowStringPtr(text), bytes, 0, bytes.Length);
        // CurrentUser scope ties the data to this Windows user, and base64 turns the protected
        // bytes into text for the XML file.
        string protected_text = Convert.ToBase64String(ProtectedData.Protect(bytes, null, DataProtectionScope.CurrentUser));
        fixed (char* chars = protected_text)
        {
            ConstructWideString(target, chars, (uint)protected_text.Length);
        }
    }

    static unsafe void UnprotectString(std.NarrowString* target, string protected_text)
    {
        // This is the reverse of ProtectString: base64 decode, DPAPI unprotect, then rebuild a
        // narrow string with the same empty-then-append steps.
        NarrowString_FromBytes(target, ProtectedData.Unprotect(Convert.FromBase64String(protected_text), null, DataProtectionScope.CurrentUser));
    }

    /// <summary>
    /// Writes the registration, protected, to the registration file through SaveProtectedRegInfo.
    /// </summary>
    internal static unsafe void save_registration(RegInfo* info)
    {
        ProtectedRegInfo protected_info;
        // Offsets are preserved: the name at 0 becomes the protected string at 0, and the key at
        // 28 goes to 28.
        ProtectString((std.WideString*)&protected_info, (std.NarrowString*)info);
        ProtectString((std.WideString*)((byte*)&protected_info + 28), (std.NarrowString*)((byte*)info + 28));
        // The whole path is the root string at 0; the optional RelativePath at 28 stays empty.
        AbsolutePath file;
        string path = RegistrationFileName();
        fixed (char* chars = path)
        {
            ConstructWideString((std.WideString*)&file, chars, (uint)path.Length);
        }
        *(sbyte*)((byte*)&file + 28) = 0;
        try
        {
            SaveProtectedRegInfo(&file, &protected_info);
        }
        finally
        {
            // All three wide strings are freed in reverse order even when SaveProtectedRegInfo
            // throws.
            DestroyWideString((std.WideString*)&file);
            DestroyWideString((std.WideString*)((byte*)&protected_info + 28));
            DestroyWideString((std.WideString*)&protected_info);
        }
    }

    /// <summary>
    /// Reads the registration file back into the optional, which stays empty without a file.
    /// </summary>
    internal static unsafe boost.OptionalRegInfo* load_registration(boost.OptionalRegInfo* result)
    {
        OptionalRegInfo_Construct(result);
        string path = RegistrationFileName();
        // A missing file leaves the optional empty and raises no exception.
        if (!File.Exists(path))
        {
            return result;
        }
        SerializableProtectedRegInfo data;
        using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
        {
            // Name and Key come back as the base64 text that save_registration wrote.
            data = (SerializableProtectedRegInfo)new XmlSerializer(typeof(SerializableProtectedRegInfo)).Deserialize(stream);
        }
        RegInfo info;
        UnprotectString((std.NarrowString*)&info, data.Name);
        try
        {
            // If unprotecting the key throws, the name string built above is released before
            // rethrowing; a failure on the name has nothing yet to release.
            UnprotectString((std.NarrowString*)((byte*)&info + 28), data.Key);
        }
        catch
        {
            ReleaseString((std.NarrowString*)&info);
            throw;
        }
        // The result is assigned first, and then the local RegInfo is destroyed.
        OptionalRegInfo_Assign(result, &info);
        RegInfo_Destroy(&info);
        return result;
    }
}

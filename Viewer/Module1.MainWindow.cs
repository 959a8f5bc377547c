/*
 * Starts a WPF application whose one window belongs to a controller laid out in unmanaged memory
 * at fixed byte offsets. Main builds the controller, runs the application on the controller's
 * window, and then destroys and frees the controller even if Run throws. The controller's
 * constructor opens storage, reads the registration, builds the window and connects the window's
 * three signals to controller actions. The window's buttons raise those signals. A report click
 * packs the two picker dates into a ReportPeriod and fires the report signal, which reaches
 * AppController_Report; that method hands the period's span nodes to the window under a wait
 * cursor. Each destructor frees what its constructor built, at the same offsets.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

// AppController (72): Storage 0, a word at 4 that no code reads (left 0), MainWindow* 8, the
// registration read back on start (optional<RegInfo>) 12.
// MainWindow (68): the report signal (a signal<void (const ReportPeriod&)>, implementation at 8)
// 0, the first and second action signals (signal<void ()>, implementations at 24 and 40) 16 and
// 32, then handles: the window 48, the start and end date pickers 52 and 56, the report button
// 60, the tree view 64.
internal partial class Module1
{
    /// <summary>
    /// WPF needs a single-threaded apartment on the thread that creates and runs its windows.
    /// </summary>
    [STAThread]
    internal static unsafe void Main()
    {
        // The handler is registered before the controller is built, so it also sees an exception
        // that escapes construction.
        AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        // The application comes first: it makes the pack URIs of the icons resolvable.
        Application application = new Application();
        // The 72-byte block is raw memory; the constructor builds the controller in place and
        // returns the same pointer.
        AppController* controller = AppController_Construct((AppController*)@new(72));
        try
        {
            // Run blocks until the window closes; the window pointer at offset 8 was stored by the
            // constructor.
            application.Run(MainWindow_GetWindow(*(MainWindow**)((byte*)controller + 8)));
        }
        finally
        {
            // Destroy runs before delete because delete only releases the block and does not tear
            // down its parts.
            AppController_Destroy(controller);
            delete(controller);
        }
    }

    /// <summary>
    /// Opens the database, reads the registration back, builds the main window and joins its
    /// signals: the report to Report
    /// (bind(&amp;AppController::Report, this, _1): the member at 0, the object at 4), the first
    /// action to the Registration dialog (AppController_ShowRegistrationDialog), the second to email support. The pickers start at
    /// today.
    /// </summary>
    internal static unsafe AppController* AppController_Construct(AppController* self)
    {
        // Storage sits at offset 0, so the controller pointer doubles as a Storage pointer, as
        // AppController_Report relies on.
        Storage_Construct((Storage*)self, DatabaseFileName());
        *(int*)((byte*)self + 4) = 0;
        // The registration fills the optional at 12, which AppController_Destroy resets.
        load_registration((boost.OptionalRegInfo*)((byte*)self + 12));
        // The window keeps the controller pointer so its About menu item can reach the controller.
        MainWindow* window = MainWindow_Construct((MainWindow*)@new(68), self);
        *(MainWindow**)((byte*)self + 8) = window;
        // The report signal is at offset 0 of the window, so the window pointer itself addresses
        // it.
        Signal_Connect(window, (delegate*<void*, ReportPeriod*, void>)&ReportSlot_Call, (delegate*<AppController*, ReportPeriod*, void>)&AppController_Report, self);
        int binding;
        // The binding for the controller fits in one int and is passed by value as the slot's
        // functor word.
        BindController((z.ControllerBinding*)&binding, self);
        Signal_Connect((byte*)window + 16, (delegate*<z.ControllerBinding*, void>)&InvokeBound, (void*)binding, null);
        // Email support needs no object, so both functor words are null.
        Signal_Connect((byte*)window + 32, (delegate*<z.EmailSupportHandler*, void>)&OnEmailSupport, null, null);
        ReportPeriod period;
        // Today to today covers the whole day, because ReportSpanNodes moves the end to the next
        // midnight.
        ReportPeriod_Construct(&period, DateTime.Today, DateTime.Today);
        try
        {
            MainWindow_SetReportPeriod(window, &period);
        }
        finally
        {
            // The period's two handles are freed even if setting them on the window throws.
            ReportPeriod_Destroy(&period);
        }
        return self;
    }

    internal static unsafe void AppController_Destroy(AppController* self)
    {
        MainWindow* window = *(MainWindow**)((byte*)self + 8);
        // The window and its signal connections go before the storage, which the report slot
        // reads.
        MainWindow_Destroy(window);
        delete(window);
        OptionalRegInfo_Reset((boost.OptionalRegInfo*)((byte*)self + 12));
        AppController_DestroyStorage(self);
    }

    /// <summary>
    /// The bound call: the member function at 0 of the functor, on the controller at 4.
    /// </summary>
    static unsafe void ReportSlot_Call(void* functor, ReportPeriod* period)
    {
        ((delegate*<AppController*, ReportPeriod*, void>)*(void**)functor)(*(AppController**)((byte*)functor + 4), period);
    }

    /// <summary>
    /// Shows the period's time spent in the main window's tree, under the wait cursor.
    /// </summary>
    internal static unsafe void AppController_Report(AppController* self, ReportPeriod* period)
    {
        AutoWaitCursor cursor;
        // The wait cursor lives across both the database work and the data-context update, and the
        // finally restores it on failure.
        AutoWaitCursor_Construct(&cursor);
        try
        {
            // The tree's ItemsSource is bound with no path, so it shows whatever data context it
            // inherits.
            MainWindow_SetDataContext(*(MainWindow**)((byte*)self + 8), ReportSpanNodes((Storage*)self, period));
        }
        finally
        {
            AutoWaitCursor_Destroy(&cursor);
        }
    }

    /// <summary>
    /// A Help menu with About, a row with the two date pickers and the report button, the tree of
    /// time spent, and a row with the two action buttons.
    /// </summary>
    internal static unsafe MainWindow* MainWindow_Construct(MainWindow* self, AppController* controller)
    {
        // The three signals are built before any control exists that could raise them.
        Signal_Construct((boost.signals2.VoidSignal*)self);
        Signal_Construct((boost.signals2.VoidSignal*)((byte*)self + 16));
        Signal_Construct((boost.signals2.VoidSignal*)((byte*)self + 32));
        Window window = new Window();
        window.Title = "Visual Time Spent";
        window.Width = 640.0;
        window.Height = 480.0;
        window.Icon = WithResourceName<ImageSource>("VisualTimeSpent.ico", &load_app_icon);
        MenuItem about = new MenuItem();
        about.Header = "_About";
        about.Icon = WithResourceName<Image>("About.png", &load_icon_for_menu);
        // An exception from the About dialog goes to handle_unhandled_exception instead of leaving
        // the click event.
        about.Click += (sender, e) =>
        {
            try
            {
                AppController_ShowAboutDialog(controller);
            }
            catch (Exception exception)
            {
                handle_unhandled_exception(exception);
            }
        };
        MenuItem help = new MenuItem();
        help.Header = "_Help";
        help.Items.Add(about);
        Menu menu = new Menu();
        menu.Items.Add(help);
        DatePicker start = new DatePicker();
        DatePicker end = new DatePicker();
        // The start picker gets no left margin because it sits in the first column.
        init_left_margin(end);
        Button report = new Button();
        report.Content = "_Report";
        init_button(report);
        init_left_margin(report);
        // The report button starts disabled, before any date is chosen.
        report.IsEnabled = false;
        TreeView tree = new TreeView();
        init_top_unrelated_control_margin(tree);
        tree.SetBinding(ItemsControl.ItemsSourceProperty, new Binding());
        FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
        MultiBinding label = new MultiBinding();
        // For example, Name "App.sln" with 1 h 30 min spent gives "App.sln (1:30:00)".
        label.StringFormat = "{0} ({1:g})";
        label.Bindings.Add(new Binding("Name"));
        label.Bindings.Add(new Binding("TimeSpent"));
        text.SetBinding(TextBlock.TextProperty, label);
        // Each node's Level becomes a left margin, so depth shows as indentation.
        Binding indent = new Binding("Level");
        indent.Converter = new VisualTimeSpent.LevelToIndentConverter();
        text.SetBinding(FrameworkElement.MarginProperty, indent);
        DataTemplate template = new DataTemplate();
        template.VisualTree = text;
        tree.ItemTemplate = template;
        Style item = new Style(typeof(TreeViewItem));
        // The two-way bindings write the user's expand and select actions back to the node.
        Binding expanded = new Binding("IsExpanded");
        expanded.Mode = BindingMode.TwoWay;
        item.Setters.Add(new Setter(TreeViewItem.IsExpandedProperty, expanded));
        Binding selected = new Binding("IsSelected");
        selected.Mode = BindingMode.TwoWay;
        item.Setters.Add(new Setter(TreeViewItem.IsSelectedProperty, selected));
        tree.ItemContainerStyle = item;
        Button first = new Button();
        first.Content = "Re_gister...";
        init_button(first);
        Button second = new Button();
        second.Content = "_Email support";
        init_button(second);
        init_left_margin(second);
        StackPanel actions = new StackPanel();
        actions.Orientation = Orientation.Horizontal;
        actions.HorizontalAlignment = HorizontalAlignment.Right;
        init_top_unrelated_control_margin(actions);
        actions.Children.Add(first);
        actions.Children.Add(second);
        Grid grid = new Grid();
        init_grid(grid);
        // The rows are the pickers, then the tree taking all spare height, then the action
        // buttons.
        add_auto_row_definition(grid);
        add_star_row_definition(1.0, grid);
        add_auto_row_definition(grid);
        add_auto_column_definition(grid);
        add_auto_column_definition(grid);
        add_auto_column_definition(grid);
        // The star column takes the leftover width, so the pickers and the report button stay
        // packed on the left.
        add_star_column_definition(1.0, grid);
        add_child(grid, start, 0u, 0u);
        add_child(grid, end, 0u, 1u);
        add_child(grid, report, 0u, 2u);
        add_child(grid, tree, 1u, 0u);
        // The tree spans all four columns; the action row does the same below.
        Grid.SetColumnSpan(tree, 4);
        add_child(grid, actions, 2u, 0u);
        Grid.SetColumnSpan(actions, 4);
        DockPanel root = new DockPanel();
        // The menu docks on top; the grid, as the DockPanel's last child, fills the rest.
        DockPanel.SetDock(menu, Dock.Top);
        root.Children.Add(menu);
        root.Children.Add(grid);
        window.Content = root;
        // The handles at 48 to 64 let the native-layout object reach the controls;
        // MainWindow_Destroy frees each one.
        AllocateWindowHandleAt((WindowHandle*)((byte*)self + 48), window);
        DatePickerHandle_Construct((DatePickerHandle*)((byte*)self + 52), start);
        DatePickerHandle_Construct((DatePickerHandle*)((byte*)self + 56), end);
        ButtonHandle_Construct((ButtonHandle*)((byte*)self + 60), report);
        TreeViewHandle_Construct((TreeViewHandle*)((byte*)self + 64), tree);
        // Handlers are attached only after the handles are stored, because they read the controls
        // through those offsets.
        start.SelectedDateChanged += (sender, e) => MainWindow_OnDateSelectionChanged(self, sender, e);
        end.SelectedDateChanged += (sender, e) => MainWindow_OnDateSelectionChanged(self, sender, e);
        report.Click += (sender, e) => MainWindow_OnReportClick(self, sender, e);
        first.Click += (sender, e) => MainWindow_OnFirstActionClick(self, sender, e);
        second.Click += (sender, e) => MainWindow_OnSecondActionClick(self, sender, e);
        return self;
    }

    /// <summary>
    /// Loads a resource through its name as a native wide string.
    /// </summary>
    static unsafe T WithResourceName<T>(string name, delegate*<std.ElementRecord*, T> load)
    {
        // 28 bytes on the stack hold the native wide string record.
        byte* text = stackalloc byte[28];
        fixed (char* chars = name)
        {
            ConstructWideString((std.WideString*)text, chars);
        }
        try
        {
            return load((std.ElementRecord*)text);
        }
        finally
        {
            // The string is destroyed whether or not the load throws.
            DestroyWideString((std.WideString*)text);
        }
    }

    internal static unsafe void MainWindow_Destroy(MainWindow* self)
    {
        // The report slots are disconnected before the signal's implementation pointer at 8 is
        // released.
        ReportPeriodSignal_DisconnectAll((boost.signals2.ReportPeriodSignal*)self);
        ReleaseSignalImplPtr((boost.SignalImplPtr*)((byte*)self + 8));
        Signal_Destroy((boost.signals2.VoidSignal*)((byte*)self + 16));
        Signal_Destroy((boost.signals2.VoidSignal*)((byte*)self + 32));
        FreeWindowHandle((WindowHandle*)((byte*)self + 48));
        DatePickerHandle_Free((DatePickerHandle*)((byte*)self + 52));
        DatePickerHandle_Free((DatePickerHandle*)((byte*)self + 56));
        FreeHandle((ButtonHandle*)((byte*)self + 60));
        TreeViewHandle_Free((TreeViewHandle*)((byte*)self + 64));
    }

    /// <summary>
    /// Sends the pickers' period through the report signal.
    /// </summary>
    internal static unsafe void MainWindow_OnReportClick(MainWindow* self, object sender, RoutedEventArgs e)
    {
        try
        {
            ReportPeriod period;
            // The start picker's date is at offset 52 and the end picker's at 56; both are
            // nullable SelectedDate values.
            ReportPeriod_Construct(&period, DatePickerHandle_Target((DatePickerHandle*)((byte*)self + 52)).SelectedDate, DatePickerHandle_Target((DatePickerHandle*)((byte*)self + 56)).SelectedDate);
            try
            {
                // Connected slots, here AppController_Report, run synchronously before the period
                // is destroyed.
                ReportPeriodSignal_Invoke((boost.signals2.ReportPeriodSignal*)self, &period);
            }
            finally
            {
                ReportPeriod_Destroy(&period);
            }
        }
        catch (Exception exception)
        {
            // Catching here keeps any exception from leaving the click event.
            handle_unhandled_exception(exception);
        }
    }
}

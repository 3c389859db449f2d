// The scene, built in code as Unity would load it from the scene file: GameObjects carrying the project's components
// with their public fields wired, and the prefabs that the scripts load through Resources.
using System;
using Assets.Jalvevan.UI;
using Assets.Jalvevan.UI.Animation;
using Jalvevan;
using Jalvevan.Server;
using Jalvevan.SharedSuite;
using Jalvevan.UI.Account;
using Jalvevan.UI.ServerSelection;
using jalvevan.ui.results;
using TMPro;
using UnityEngine;

public static class Scene
{
    /// <summary>
    /// Each root is built inactive and switched on only at the end, so no script runs while the
    /// scene is half built.
    /// </summary>
    public static void Build(string configUrl)
    {
        // Built inactive and switched on at the end, so every script's Awake sees its fields wired, as at scene load.
        var boot = new GameObject("Bootstrap");
        boot.SetActive(false);
        // ConfigUrl stays null when no --config argument was given.
        boot.AddComponent<Bootstrap>().ConfigUrl = configUrl;
        boot.AddComponent<ResultUploadHandler>();

        // The prefabs are registered before any root is switched on, so Resources already holds
        // them when any script first runs.
        Prefab("Prefabs/GaugeComponent", GaugeComponent());
        Prefab("Prefabs/Dialog", Dialog());
        Prefab("Prefabs/DeleteDialog", DeleteDialog());

        var app = new GameObject("App");
        app.SetActive(false);
        app.AddComponent<ServerMessageDialog>();
        GaugePage(app);
        // The menu is a root of its own: a delete dialog hides the page root (App), not the menu.
        var menu = new GameObject("Menu");
        menu.SetActive(false);
        Menu(menu);
        AccountPage(app);
        AboutPage(app);
        ResultsPage(app);
        ResultDetailPage(app);
        ServerSelectionPage(app);
        DebugSettingsPage(app);

        // In Unity, switching a root on wakes its components, so Bootstrap wakes first, then the
        // pages under App, then the menu.
        boot.SetActive(true);
        app.SetActive(true);
        menu.SetActive(true);
    }

    static void GaugePage(GameObject app)
    {
        var page = Obj("Gauge", app);
        page.AddComponent<GaugePage>();
        // GaugeComponent() builds a new tree on each call, so this live copy is separate from the
        // one registered as a prefab; Child also switches it on.
        Child(GaugeComponent(), page);

        var back = Button("GaugeBack", page);
        back.AddComponent<GaugeBackButton>();
        var share = Button("Share", page);
        share.AddComponent<ShareButton>();
        // The share button carries three components: the shared share behaviour, the gauge's own
        // share handling and its accessibility element.
        share.AddComponent<GaugeShareButton>();
        share.AddComponent<ShareButtonAccessibility>();

        var server = Obj("Server", page);
        var selection = server.AddComponent<ServerSelection>();
        // These texts are tagged as not localised because the server details are written into them
        // while the app runs.
        selection.ServerName = Text("ServerName", server, "", false);
        selection.ServerLocation = Text("ServerLocation", server, "", false);
        selection.IspName = Text("IspName", server, "", false);
        selection.wifi = Sprite("Wifi", server);
        selection.ethernet = Sprite("Ethernet", server);
        selection.cellular = Sprite("Cellular", server);
        server.AddComponent<ServerSelectionAnim>();
        // The accessibility elements of the server name and the provider report a highlight
        // through callbacks that belong to ServerSelection.
        selection.ServerName.gameObject.AddComponent<ServerSelectionAccessibility>().m_CallbackOnHighlight = selection.accessibilityServerHighlighted;
        selection.IspName.gameObject.AddComponent<ProviderAccessibility>().m_CallbackOnHighlight = selection.accessibilityProviderHighlighted;
        Button("ChangeServer", page).AddComponent<ChangeHostLink>();

        // The end-of-test figures: each moves down and shows its stage's final value.
        var eot = Obj("Results", page);
        var readout = eot.AddComponent<EOTReadoutAccessibility>();
        readout.PingValue = Figure("PingResult", eot, ProgressListener.TestEvent.Latency);
        readout.DownloadValue = Figure("DownloadResult", eot, ProgressListener.TestEvent.Download);
        readout.UploadValue = Figure("UploadResult", eot, ProgressListener.TestEvent.Upload);
        // The readout's highlight callback is one of its own methods.
        readout.m_CallbackOnHighlight = readout.AccessibilityHighlighted;
        Text("PingLabel", eot, "PING");
        Text("DownloadLabel", eot, "DOWNLOAD");
        Text("UploadLabel", eot, "UPLOAD");
    }

    // The part of the Gauge page that is replaced by a fresh copy after each test (Gauge.DisplayNewGauge).
    static GameObject GaugeComponent()
    {
        // The root starts inactive; Prefab or Child switches it on once it is complete.
        var root = new GameObject("GaugeComponent");
        root.SetActive(false);
        root.AddComponent<GaugeComponentAnim>();

        var go = Mesh("Go", root);
        // The collider is what makes the GO button clickable.
        go.AddComponent<BoxCollider>();
        go.AddComponent<HandCursor>().HandTexture = new Texture2D("hand");
        go.AddComponent<GoCircleAnim>();
        var goButton = go.AddComponent<GoButtonAccessibility>();
        goButton.m_CallbackOnHighlight = goButton.AccessibilityHighlighted;
        Text("GoText", go, "GO").gameObject.AddComponent<GoTextAnim>();

        var connecting = Obj("Connecting", root);
        var circle = connecting.AddComponent<ConnectingCircleAnim>();
        circle.CircleTop = Mesh("CircleTop", connecting);
        circle.CircleBottom = Mesh("CircleBottom", connecting);
        Text("ConnectingText", root, "CONNECTING").gameObject.AddComponent<ConnectingTextAnim>();

        var gaugeRoot = Obj("GaugeRoot", root);
        var gauge = gaugeRoot.AddComponent<GaugeAnim>();
        gauge.GaugeRoot = gaugeRoot;
        gauge.Gauge = Circle("Dial", gaugeRoot);
        gauge.GaugeHighlightDownload = Circle("DownloadArc", gaugeRoot);
        gauge.GaugeHighlightUpload = Circle("UploadArc", gaugeRoot);
        var pivot = Obj("NeedlePivot", gaugeRoot);
        // The pivot carries a Camera component that is switched off, so it renders nothing.
        pivot.AddComponent<Camera>().enabled = false;
        gauge.GaugeNeedle = Mesh("Needle", pivot);
        gauge.NumberParent = Obj("Numbers", gaugeRoot);
        var numbers = gauge.NumberParent.AddComponent<GaugeNumbersUpdater>();
        // There are nine tick labels, Tick0 to Tick8, stored in order and left unlocalised because
        // they hold numbers.
        numbers.OrderedNumbers = new TextMeshPro[9];
        for (int i = 0; i < 9; i++) numbers.OrderedNumbers[i] = Text("Tick" + i, gauge.NumberParent, "0", false);

        var speed = Obj("Speed", root);
        var updater = speed.AddComponent<SpeedUpdater>();
        updater.Numbers = Text("SpeedValue", speed, "0", false);
        // The unit label is localised, with "ms" as its key.
        updater.Label = Text("SpeedUnit", speed, "ms");
        // The icons are in stage order: ping, download, upload.
        updater.Icons = new[] { Sprite("PingIcon", speed), Sprite("DownloadIcon", speed), Sprite("UploadIcon", speed) };

        var dots = Obj("Dots", root);
        // Three dot texts, Dot0 to Dot2, go under Dots before the indicator component is added.
        for (int i = 0; i < 3; i++) Text("Dot" + i, dots, ".", false);
        dots.AddComponent<ServerSelectionIndicatorAnimation>();
        return root;
    }

    // The buttons that stay on screen over every page; each shows or hides itself per page.
    static void Menu(GameObject app)
    {
        // AddComponent returns the component, and .gameObject leads back to the button, so each
        // menu button gets its behaviour and its accessibility element in one line.
        Button("Account", app).AddComponent<AccountButton>().gameObject.AddComponent<MenuButtonAccessibility>();
        Button("About", app).AddComponent<AboutButton>().gameObject.AddComponent<AboutJalvevanButtonAccessibility>();
        Button("ResultsButton", app).AddComponent<ResultsButton>().gameObject.AddComponent<ResultHistoryButtonAccessibility>();
        // One accessible back element serves every page: menu back, server selection back and test cancel.
        Button("Back", app).AddComponent<BackButton>().gameObject.AddComponent<BackButtonAccessibility>();
        // These two buttons start faded out and cannot be clicked.
        Hidden(Button("DeleteAll", app)).AddComponent<DeleteAllButton>();
        Hidden(Button("DownloadCSV", app)).AddComponent<DownloadCSVButton>();
        Obj("Logo", app).AddComponent<JalveVanLogoLabel>();
    }

    static void AccountPage(GameObject app)
    {
        var page = Obj("Account", app);
        page.AddComponent<AccountPage>();
        page.AddComponent<AccountHeaderVisibility>();
        Text("AccountTitle", page, "ACCOUNT");
        Text("TestsLabel", page, "TESTS TAKEN");
        Text("HighestLabel", page, "HIGHEST SPEED");
        Text("AverageLabel", page, "AVG SPEED");
        var totals = page.AddComponent<UpdateTotals>();
        // The totals are figures, so they are tagged as not localised.
        totals.Total = Text("TestCount", page, "0", false);
        totals.Highest = Text("Highest", page, "0", false);
        totals.Average = Text("Average", page, "0", false);
        totals.Total.gameObject.AddComponent<TestCountAccessibility>().TestCountValue = totals.Total;
        // One accessibility component, placed on Highest, reads both the highest and the average
        // speed.
        var speeds = totals.Highest.gameObject.AddComponent<HighestAvgSpeedAccessibility>();
        speeds.HighestValue = totals.Highest;
        speeds.AverageValue = totals.Average;
    }

    static void AboutPage(GameObject app)
    {
        var page = Obj("About", app);
        page.AddComponent<AboutPage>();
        Text("AboutTitle", page, "ABOUT JALVEVAN");
        // Both paragraphs are localised texts, so their full wording serves as the key.
        Text("AboutText1", page, "Jalvevan by Ralretix is the definitive way to measure your internet performance. With billions of tests to date, Jalvevan is the dominant global leader in internet performance testing and metrics.").gameObject.AddComponent<AboutTextPara1Accessibility>();
        Text("AboutText2", page, "Jalvevan's mission is to help build a better and faster internet. The proven technology behind Jalvevan is purpose-built for accurate and unbiased internet performance testing, which empowers people all over the world to gauge and troubleshoot the speed of their internet connections.").gameObject.AddComponent<AboutTextPara2Accessibility>();
        // Each link is a localised text that has a collider and a UrlLink to open its address.
        Link("VersionLink", page, "Version", "https://www.jalvevan.example/download").AddComponent<VersionLinkAccessibility>();
        Link("PrivacyLink", page, "Privacy Policy", "https://www.jalvevan.example/privacy").AddComponent<PrivacyLinkAccessibility>();
        Link("TermsLink", page, "Terms of Use", "https://www.jalvevan.example/terms").AddComponent<TermsLinkAccessibility>();
        Obj("Copyright", page).AddComponent<CopyrightButtonAccessibility>();
        // transform.Find looks only at direct children by name; VersionLink was created directly
        // under the page, so it is found.
        page.transform.Find("VersionLink").gameObject.AddComponent<UpdateLink>();
    }

    static void ResultsPage(GameObject app)
    {
        var page = Obj("Results", app);
        page.AddComponent<ResultsPage>();
        Text("ResultsTitle", page, "RESULT HISTORY");
        var view = page.AddComponent<ResultListView>();
        view.ListView = Obj("ResultList", page).AddComponent<EndgameResultList.ListView>();
        // The result list is given a fixed size of 790 by 600.
        view.ListView.Size = new Vector2(790, 600);
        // There are four column accessibility children, with indexes 0 to 3.
        for (int i = 0; i < 4; i++) Obj("ResultColumn" + i, view.ListView.gameObject).AddComponent<ResultListColumnAccessibility>().columnIndex = i;
        view.Header = Obj("Header", page);
        view.Header.AddComponent<ResultHistoryHeaderAccessibility>();
        // The header figures use TransitionDown like the gauge's figures, one for each stage.
        Figure("HeaderPing", view.Header, ProgressListener.TestEvent.Latency);
        Figure("HeaderDownload", view.Header, ProgressListener.TestEvent.Download);
        Figure("HeaderUpload", view.Header, ProgressListener.TestEvent.Upload);
        view.NoResultsText = Text("NoResults", page, "No Results");
        view.WifiIcon = new Sprite("wifi");
        view.EthernetIcon = new Sprite("ethernet");
        view.CellularIcon = new Sprite("cellular");
    }

    static void ResultDetailPage(GameObject app)
    {
        var page = Obj("ResultDetail", app);
        page.AddComponent<ResultDetailPage>();
        var ping = Obj("DetailPing", page).AddComponent<ResultDetailPingAccessibility>();
        // UiText gives an empty TextMeshProUGUI that is always tagged as not localised, for values
        // that are written in at run time.
        ping.PingValue = UiText("PingValue", ping.gameObject);
        ping.JitterValue = UiText("JitterValue", ping.gameObject);
        ping.PacketLossValue = UiText("PacketLossValue", ping.gameObject);
        var download = Obj("DetailDownload", page).AddComponent<ResultDetailDownloadAccessibility>();
        download.DownloadValue = UiText("DownloadValue", download.gameObject);
        download.DataUsedValue = UiText("DownloadDataUsed", download.gameObject);
        var upload = Obj("DetailUpload", page).AddComponent<ResultDetailUploadAccessibility>();
        upload.UploadValue = UiText("UploadValue", upload.gameObject);
        upload.DataUsedValue = UiText("UploadDataUsed", upload.gameObject);
        var provider = Obj("DetailProvider", page).AddComponent<ResultDetailProviderAccessibility>();
        provider.ProviderName = UiText("ProviderName", provider.gameObject);
        var server = Obj("DetailServer", page).AddComponent<ResultDetailSelectedServerAccessibility>();
        server.PrimaryServerName = UiText("ServerName", server.gameObject);
        server.PrimaryServerLocation = UiText("ServerLocation", server.gameObject);
        Button("Delete", page).AddComponent<DeleteButton>();
        var share = Button("DetailShare", page);
        share.AddComponent<ShareButton>();
        share.AddComponent<ResultDetailShareButtonAccessibility>();
    }

    static void ServerSelectionPage(GameObject app)
    {
        var page = Obj("ServerSelection", app);
        page.AddComponent<ServerSelectionPage>();
        Text("ServerSelectionTitle", page, "Change Server");
        var list = page.AddComponent<ServerSelectionList>();
        list.ListView = Obj("ServerList", page).AddComponent<Endgame.ListView>();
        // The server list has a single column accessibility element, where the result list has
        // four.
        Obj("ServerColumn", list.ListView.gameObject).AddComponent<ServerListColumnAccessibility>();
        list.Icon = new Sprite("star");
        list.IconFilled = new Sprite("star-filled");
        var auto = Button("SelectAutomatically", page);
        auto.AddComponent<AutoSelectionClick>();
        // The button's label is its child and is localised.
        Text("SelectAutomaticallyText", auto, "Select Server Automatically");
        auto.AddComponent<SelectServerAutomaticallyButtonAccessibility>();
    }

    static void DebugSettingsPage(GameObject app)
    {
        Obj("DebugSettings", app).AddComponent<DebugSettingsPage>();
    }

    static GameObject Dialog()
    {
        var root = new GameObject("Dialog");
        root.SetActive(false);
        root.AddComponent<Dialog>();
        // Title and Body start empty and unlocalised; ShowErrorDialog fills them through the
        // Dialog component.
        Text("Title", root, "", false);
        Text("Body", root, "", false);
        var ok = Button("OK", root);
        ok.AddComponent<DialogButton>();
        Text("OKText", ok, "OK");
        return root;
    }

    static GameObject DeleteDialog()
    {
        var root = new GameObject("DeleteDialog");
        root.SetActive(false);
        root.AddComponent<DeleteDialog>();
        var text = UiText("Text", root);
        text.gameObject.AddComponent<DeleteDialogTextAccessibility>();
        // Accept and Cancel carry the same DialogButton component.
        Button("Accept", root).AddComponent<DialogButton>();
        Button("Cancel", root).AddComponent<DialogButton>();
        return root;
    }

    // A prefab is kept out of the scene (built inactive, so none of its scripts runs); its copies start active.
    static void Prefab(string path, GameObject root)
    {
        // The root is registered while it is still inactive, and only then switched on, which sets
        // the active state its copies take.
        Resources.Register(path, root);
        root.SetActive(true);
    }

    static GameObject Child(GameObject child, GameObject parent)
    {
        // Passing false keeps the child's local position; the child is switched on after it is
        // attached.
        child.transform.SetParent(parent.transform, false);
        child.SetActive(true);
        return child;
    }

    static GameObject Obj(string name, GameObject parent)
    {
        // A new GameObject is active itself, but it is active in the hierarchy only while every
        // parent above it is active.
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    // A text that TranslationUtil localises (its text is the key), or, with localised false, a figure it leaves alone.
    static TextMeshPro Text(string name, GameObject parent, string text, bool localised = true)
    {
        var tmp = Obj(name, parent).AddComponent<TextMeshPro>();
        tmp.text = text;
        // The NotLocalized tag marks the text to be left as written.
        if (!localised) tmp.gameObject.tag = "NotLocalized";
        return tmp;
    }

    static TextMeshProUGUI UiText(string name, GameObject parent)
    {
        var tmp = Obj(name, parent).AddComponent<TextMeshProUGUI>();
        tmp.gameObject.tag = "NotLocalized";
        return tmp;
    }

    static TextMeshPro Figure(string name, GameObject parent, ProgressListener.TestEvent stage)
    {
        // The figure starts empty, and TransitionDown sets its alpha to 0 when it wakes, so it
        // stays out of show until a value comes in.
        var text = Text(name, parent, "", false);
        text.gameObject.AddComponent<TransitionDown>().SelectedEvent = stage;
        return text;
    }

    static GameObject Mesh(string name, GameObject parent)
    {
        var go = Obj(name, parent);
        // Each mesh gets its own material, named after the object.
        go.AddComponent<MeshRenderer>().sharedMaterial = new Material(name);
        return go;
    }

    static BuildCircleMesh Circle(string name, GameObject parent)
    {
        return Mesh(name, parent).AddComponent<BuildCircleMesh>();
    }

    static SpriteRenderer Sprite(string name, GameObject parent)
    {
        var renderer = Obj(name, parent).AddComponent<SpriteRenderer>();
        renderer.sprite = new Sprite(name);
        return renderer;
    }

    static GameObject Button(string name, GameObject parent)
    {
        var go = Obj(name, parent);
        go.AddComponent<BoxCollider>();
        // Every button has a collider and a sprite renderer, which Hidden expects to find.
        go.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
        return go;
    }

    // A button the scene saves faded out, with its collider off, until its page shows it.
    static GameObject Hidden(GameObject button)
    {
        // Call this only on objects made by Button, since both components are looked up here.
        button.GetComponent<BoxCollider>().enabled = false;
        // A white color with alpha 0 makes the sprite fully transparent.
        button.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        return button;
    }

    static GameObject Link(string name, GameObject parent, string text, string url)
    {
        // The link's label is localised like any other text.
        var go = Text(name, parent, text).gameObject;
        go.AddComponent<BoxCollider>();
        go.AddComponent<UrlLink>().Url = url;
        return go;
    }
}

/*
 * Sets up hidden designer controls that hold a list of file paths and text blocks loaded from
 * resources.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace CalveNex
{
    public partial class SetupControl : Form
    {
        /// <summary>
        /// Fills the invisible list with backslash-prefixed relative paths, and reads most box text
        /// from the form's resources.
        /// </summary>
        private void InitializeComponentPart5()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupControl));
            this.cnFilesList.Items.AddRange(new object[] {
            "\\AMDIdentifyWindow.exe",
            "\\QtQuick\\Controls.2\\AbstractButton.qml",
            "\\QtQuick\\Controls.2\\qtquickcontrols2plugin.dll",
            "\\QtQuick\\Controls\\Private\\AbstractCheckable.qml",
            "\\QtWebEngine\\Controls1Delegates\\AlertDialog.qml",
            "\\QtWebEngine\\Controls2Delegates\\AlertDialog.qml",
            "\\AmdPMFServices.dll",
            "\\QtQuick\\Controls\\ApplicationWindow.qml",
            "\\QtQuick\\Controls\\qtquickcontrolsplugin.dll",
            "\\QtQuick\\Controls\\Styles\\Base\\ApplicationWindowStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\ApplicationWindowStyle.qml",
            "\\QtQuick\\Controls.2\\Fusion\\qtquickcontrols2fusionstyleplugin.dll",
            "\\QtQuick\\Controls.2\\Imagine\\qtquickcontrols2imaginestyleplugin.dll",
            "\\QtQuick\\Controls.2\\Material\\qqc2materialstyleplugin.dll",
            "\\QtQuick\\Controls.2\\Universal\\qtquickcontrols2universalstyleplugin.dll",
            "\\QtGraphicalEffects\\Blend.qml",
            "\\QtGraphicalEffects\\qtgraphicaleffectsplugin.dll",
            "\\localisation\\en_US\\CNext_CRTR_en_US.qm",
            "\\localisation\\es_ES\\CNext_EMBD_es_ES.qm",
            "\\localisation\\fi_FI\\CNext_EMBD_fi_FI.qm",
            "\\localisation\\fr_FR\\CNext_EMBD_fr_FR.qm",
            "\\localisation\\hu_HU\\CNext_EMBD_hu_HU.qm",
            "\\localisation\\it_IT\\CNext_EMBD_it_IT.qm",
            "\\localisation\\ja\\CNext_EMBD_ja.qm",
            "\\localisation\\ko_KR\\CNext_EMBD_ko_KR.qm",
            "\\localisation\\nl_NL\\CNext_EMBD_nl_NL.qm",
            "\\localisation\\no\\CNext_EMBD_no.qm",
            "\\localisation\\pl\\CNext_EMBD_pl.qm",
            "\\localisation\\pt_BR\\CNext_EMBD_pt_BR.qm",
            "\\localisation\\ru_RU\\CNext_EMBD_ru_RU.qm",
            "\\localisation\\sv_SE\\CNext_EMBD_sv_SE.qm",
            "\\localisation\\th\\CNext_EMBD_th.qm",
            "\\localisation\\tr_TR\\CNext_EMBD_tr_TR.qm",
            "\\localisation\\zh_CN\\CNext_EMBD_zh_CN.qm",
            "\\localisation\\zh_TW\\CNext_EMBD_zh_TW.qm",
            "\\localisation\\cs\\CNext_cs.qm",
            "\\localisation\\da_DK\\CNext_da_DK.qm",
            "\\localisation\\de\\CNext_de.qm",
            "\\localisation\\el_GR\\CNext_el_GR.qm",
            "\\QtQuick\\Extras\\Private\\CircularButton.qml",
            "\\QtQuick\\Extras\\CircularGauge.qml",
            "\\QtQuick\\Extras\\qtquickextrasplugin.dll",
            "\\QtQuick\\Dialogs\\qml\\ColorSlider.qml",
            "\\CompressionUtility.exe",
            "\\D3Dcompiler_47.dll",
            "\\QtQuick\\Dialogs\\DefaultColorDialog.qml",
            "\\QtQuick\\Dialogs\\dialogplugin.dll",
            "\\QtGraphicalEffects\\private\\DropShadowBase.qml",
            "\\QtGraphicalEffects\\private\\qtgraphicaleffectsprivate.dll",
            "\\EyefinityPro.exe",
            "\\LauncherRSXRuntime.exe",
            "\\localisation\\ea_ES\\Link_es_ES.qm",
            "\\localisation\\sv_SW\\Link_sv_SE.qm",
            "\\MMLoadDrv.exe",
            "\\MMLoadDrvPXDiscrete.exe",
            "\\MediaInfo.dll",
            "\\Qt5Core.dll",
            "\\Qt5Gui.dll",
            "\\Qt5Multimedia.dll",
            "\\Qt5MultimediaQuick.dll",
            "\\Qt5Network.dll",
            "\\Qt5Positioning.dll",
            "\\Qt5Qml.dll",
            "\\Qt5QmlModels.dll",
            "\\Qt5QmlWorkerScript.dll",
            "\\Qt5Quick.dll",
            "\\Qt5QuickControls2.dll",
            "\\Qt5QuickTemplates2.dll",
            "\\Qt5RemoteObjects.dll",
            "\\Qt5SerialPort.dll",
            "\\Qt5Sql.dll",
            "\\Qt5Svg.dll",
            "\\Qt5VirtualKeyboard.dll",
            "\\Qt5WebChannel.dll",
            "\\Qt5WebEngine.dll",
            "\\Qt5WebEngineCore.dll",
            "\\Qt5WebView.dll",
            "\\Qt5Widgets.dll",
            "\\Qt5WinExtras.dll",
            "\\Qt5Xml.dll",
            "\\QtWebEngineProcess.exe",
            "\\RSServCmd.exe",
            "\\RadeonSoftware.exe",
            "\\ZipUtility.exe",
            "\\7z.dll",
            "\\7z.exe",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\arrow-down%402x.png",
            "\\atiacm64.dll",
            "\\QtQuick\\Dialogs\\images\\checkers.png",
            "\\cncmd.exe",
            "\\QtMultimedia\\declarative_multimedia.dll",
            "\\QtQuick\\Dialogs\\Private\\dialogsprivateplugin.dll",
            "\\plugins\\mediaservice\\dsengine.dll",
            "\\translations\\qtwebengine_locales\\en-US.pak",
            "\\freeglut.dll",
            "\\glew32.dll",
            "\\gpuup.exe",
            "\\resources\\icudtl.dat",
            "\\libEGL.dll",
            "\\libGLESv2.dll",
            "\\QtQml\\Models.2\\modelsplugin.dll",
            "\\msvcp140.dll",
            "\\Qt\\labs\\folderlistmodel\\plugins.qmltypes",
            "\\Qt\\labs\\folderlistmodel\\qmlfolderlistmodelplugin.dll",
            "\\QtQuick\\Controls\\Styles\\Flat\\qtquickextrasflatplugin.dll",
            "\\QtQml\\RemoteObjects\\plugins.qmltypes",
            "\\QtQuick\\Layouts\\qquicklayoutsplugin.dll",
            "\\QtQuick\\PrivateWidgets\\widgetsplugin.dll",
            "\\QtQml\\StateMachine\\plugins.qmltypes",
            "\\QtQuick\\Templates.2\\qtquicktemplates2plugin.dll",
            "\\QtQuick\\Window.2\\windowplugin.dll",
            "\\QtQml\\WorkerScript.2\\plugins.qmltypes",
            "\\QtQuick.2\\qtquick2plugin.dll",
            "\\QtWebEngine\\qtwebengineplugin.dll",
            "\\Qt\\labs\\settings\\plugins.qmltypes",
            "\\Qt\\labs\\settings\\qmlsettingsplugin.dll",
            "\\QtQml\\qmlplugin.dll",
            "\\QtGraphicalEffects\\plugins.qmltypes",
            "\\QtQml\\RemoteObjects\\qtqmlremoteobjects.dll",
            "\\QtQml\\StateMachine\\qtqmlstatemachine.dll",
            "\\QtQml\\WorkerScript.2\\workerscriptplugin.dll",
            "\\plugins\\bearer\\qgenericbearer.dll",
            "\\plugins\\imageformats\\qgif.dll",
            "\\plugins\\imageformats\\qicns.dll",
            "\\plugins\\imageformats\\qico.dll",
            "\\plugins\\imageformats\\qjpeg.dll",
            "\\plugins\\qmltooling\\qmldbg_debugger.dll",
            "\\plugins\\qmltooling\\qmldbg_inspector.dll",
            "\\plugins\\qmltooling\\qmldbg_local.dll",
            "\\plugins\\qmltooling\\qmldbg_messages.dll",
            "\\plugins\\qmltooling\\qmldbg_native.dll",
            "\\plugins\\qmltooling\\qmldbg_nativedebugger.dll",
            "\\plugins\\qmltooling\\qmldbg_preview.dll",
            "\\plugins\\qmltooling\\qmldbg_profiler.dll",
            "\\plugins\\qmltooling\\qmldbg_quickprofiler.dll",
            "\\plugins\\qmltooling\\qmldbg_server.dll",
            "\\plugins\\qmltooling\\qmldbg_tcp.dll",
            "\\QtQuick\\Controls\\Styles\\qmldir",
            "\\plugins\\imageformats\\qpdf.dll",
            "\\plugins\\scenegraph\\qsgd3d12backend.dll",
            "\\plugins\\sqldrivers\\qsqlite.dll",
            "\\plugins\\sqldrivers\\qsqlodbc.dll",
            "\\plugins\\imageformats\\qsvg.dll",
            "\\plugins\\iconengines\\qsvgicon.dll",
            "\\plugins\\audio\\qtaudio_wasapi.dll",
            "\\plugins\\audio\\qtaudio_windows.dll",
            "\\plugins\\imageformats\\qtga.dll",
            "\\plugins\\mediaservice\\qtmedia_audioengine.dll",
            "\\plugins\\playlistformats\\qtmultimedia_m3u.dll",
            "\\plugins\\position\\qtposition_positionpoll.dll",
            "\\plugins\\position\\qtposition_serialnmea.dll",
            "\\plugins\\position\\qtposition_winrt.dll",
            "\\plugins\\platforminputcontexts\\qtvirtualkeyboardplugin.dll",
            "\\plugins\\virtualkeyboard\\qtvirtualkeyboard_hangul.dll",
            "\\plugins\\virtualkeyboard\\qtvirtualkeyboard_openwnn.dll",
            "\\plugins\\virtualkeyboard\\qtvirtualkeyboard_pinyin.dll",
            "\\plugins\\virtualkeyboard\\qtvirtualkeyboard_tcime.dll",
            "\\plugins\\virtualkeyboard\\qtvirtualkeyboard_thai.dll",
            "\\plugins\\imageformats\\qwbmp.dll",
            "\\plugins\\imageformats\\qwebp.dll",
            "\\plugins\\platforms\\qwindows.dll",
            "\\plugins\\styles\\qwindowsvistastyle.dll",
            "\\vcruntime140.dll",
            "\\plugins\\mediaservice\\wmfengine.dll",
            "\\QtQuick\\Controls.2\\Action.qml",
            "\\QtQuick\\Controls.2\\ActionGroup.qml",
            "\\QtQuick\\Controls.2\\Imagine\\ApplicationWindow.qml",
            "\\QtQuick\\Controls.2\\Material\\ApplicationWindow.qml",
            "\\QtQuick\\Controls.2\\Universal\\ApplicationWindow.qml",
            "\\QtQuick\\Controls.2\\ApplicationWindow.qml",
            "\\QtQuick\\Controls.2\\Fusion\\ApplicationWindow.qml",
            "\\QtWebEngine\\Controls1Delegates\\AuthenticationDialog.qml",
            "\\QtWebEngine\\Controls2Delegates\\AuthenticationDialog.qml",
            "\\QtQuick\\Controls\\Private\\BasicButton.qml",
            "\\QtQuick\\Controls\\Private\\BasicTableView.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\BasicTableViewStyle.qml",
            "\\QtQuick\\Controls.2\\Material\\BoxShadow.qml",
            "\\QtGraphicalEffects\\BrightnessContrast.qml",
            "\\QtQuick\\Controls\\BusyIndicator.qml",
            "\\QtQuick\\Controls.2\\Imagine\\BusyIndicator.qml",
            "\\QtQuick\\Controls.2\\Material\\BusyIndicator.qml",
            "\\QtQuick\\Controls.2\\Universal\\BusyIndicator.qml",
            "\\QtQuick\\Controls.2\\BusyIndicator.qml",
            "\\QtQuick\\Controls.2\\Fusion\\BusyIndicator.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\BusyIndicatorStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\BusyIndicatorStyle.qml",
            "\\QtQuick\\Controls\\Button.qml",
            "\\QtQuick\\Controls.2\\Imagine\\Button.qml",
            "\\QtQuick\\Controls.2\\Material\\Button.qml",
            "\\QtQuick\\Controls.2\\Universal\\Button.qml",
            "\\QtQuick\\Controls.2\\Button.qml",
            "\\QtQuick\\Controls.2\\Fusion\\Button.qml",
            "\\QtQuick\\Controls.2\\ButtonGroup.qml",
            "\\QtQuick\\Controls.2\\Fusion\\ButtonPanel.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\ButtonStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\ButtonStyle.qml",
            "\\CNVersions.json",
            "\\localisation\\cs\\CNext_EMBD_cs.qm",
            "\\localisation\\da_DK\\CNext_EMBD_da_DK.qm",
            "\\localisation\\de\\CNext_EMBD_de.qm",
            "\\localisation\\el_GR\\CNext_EMBD_el_GR.qm",
            "\\localisation\\en_US\\CNext_EMBD_en_US.qm",
            "\\localisation\\cs\\CNext_WS_cs.qm",
            "\\localisation\\da_DK\\CNext_WS_da_DK.qm",
            "\\localisation\\de\\CNext_WS_de.qm",
            "\\localisation\\el_GR\\CNext_WS_el_GR.qm",
            "\\localisation\\en_US\\CNext_WS_en_US.qm",
            "\\localisation\\es_ES\\CNext_WS_es_ES.qm",
            "\\localisation\\fi_FI\\CNext_WS_fi_FI.qm",
            "\\localisation\\fr_FR\\CNext_WS_fr_FR.qm",
            "\\localisation\\hu_HU\\CNext_WS_hu_HU.qm",
            "\\localisation\\it_IT\\CNext_WS_it_IT.qm",
            "\\localisation\\ja\\CNext_WS_ja.qm",
            "\\localisation\\ko_KR\\CNext_WS_ko_KR.qm",
            "\\localisation\\nl_NL\\CNext_WS_nl_NL.qm",
            "\\localisation\\no\\CNext_WS_no.qm",
            "\\localisation\\pl\\CNext_WS_pl.qm",
            "\\localisation\\pt_BR\\CNext_WS_pt_BR.qm",
            "\\localisation\\ru_RU\\CNext_WS_ru_RU.qm",
            "\\localisation\\sv_SE\\CNext_WS_sv_SE.qm",
            "\\localisation\\th\\CNext_WS_th.qm",
            "\\localisation\\tr_TR\\CNext_WS_tr_TR.qm",
            "\\localisation\\zh_CN\\CNext_WS_zh_CN.qm",
            "\\localisation\\zh_TW\\CNext_WS_zh_TW.qm",
            "\\localisation\\es_ES\\CNext_es_ES.qm",
            "\\localisation\\fi_FI\\CNext_fi_FI.qm",
            "\\localisation\\fr_FR\\CNext_fr_FR.qm",
            "\\localisation\\hu_HU\\CNext_hu_HU.qm",
            "\\localisation\\it_IT\\CNext_it_IT.qm",
            "\\localisation\\ja\\CNext_ja.qm",
            "\\localisation\\ko_KR\\CNext_ko_KR.qm",
            "\\localisation\\nl_NL\\CNext_nl_NL.qm",
            "\\localisation\\no\\CNext_no.qm",
            "\\localisation\\pl\\CNext_pl.qm",
            "\\localisation\\pt_BR\\CNext_pt_BR.qm",
            "\\localisation\\ru_RU\\CNext_ru_RU.qm",
            "\\localisation\\sv_SE\\CNext_sv_SE.qm",
            "\\localisation\\th\\CNext_th.qm",
            "\\localisation\\tr_TR\\CNext_tr_TR.qm",
            "\\localisation\\zh_CN\\CNext_zh_CN.qm",
            "\\localisation\\zh_TW\\CNext_zh_TW.qm",
            "\\QtQuick\\Controls\\Calendar.qml",
            "\\QtQuick\\Controls\\Private\\CalendarHeaderModel.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\CalendarStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\CalendarStyle.qml",
            "\\QtQuick\\Controls\\Private\\CalendarUtils.js",
            "\\QtQuick\\Controls\\CheckBox.qml",
            "\\QtQuick\\Controls.2\\Imagine\\CheckBox.qml",
            "\\QtQuick\\Controls.2\\Material\\CheckBox.qml",
            "\\QtQuick\\Controls.2\\Universal\\CheckBox.qml",
            "\\QtQuick\\Controls.2\\CheckBox.qml",
            "\\QtQuick\\Controls.2\\Fusion\\CheckBox.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\CheckBoxStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\CheckBoxStyle.qml",
            "\\QtQuick\\Controls.2\\CheckDelegate.qml",
            "\\QtQuick\\Controls.2\\Imagine\\CheckDelegate.qml",
            "\\QtQuick\\Controls.2\\Material\\CheckDelegate.qml",
            "\\QtQuick\\Controls.2\\Universal\\CheckDelegate.qml",
            "\\QtQuick\\Controls.2\\Fusion\\CheckDelegate.qml",
            "\\QtQuick\\Controls.2\\Fusion\\CheckIndicator.qml",
            "\\QtQuick\\Controls.2\\Material\\CheckIndicator.qml",
            "\\QtQuick\\Controls.2\\Universal\\CheckIndicator.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\CircularButtonStyle.qml",
            "\\QtQuick\\Extras\\Private\\CircularButtonStyleHelper.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\CircularGaugeStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\CircularTickmarkLabelStyle.qml",
            "\\QtQuick\\Extras\\Private\\CircularTickmarkLabel.qml",
            "\\QtWebEngine\\Controls1Delegates\\ColorDialog.qml",
            "\\QtGraphicalEffects\\ColorOverlay.qml",
            "\\QtGraphicalEffects\\Colorize.qml",
            "\\QtQuick\\Controls\\Private\\ColumnMenuContent.qml",
            "\\QtQuick\\Controls\\ComboBox.qml",
            "\\QtQuick\\Controls.2\\Imagine\\ComboBox.qml",
            "\\QtQuick\\Controls.2\\Material\\ComboBox.qml",
            "\\QtQuick\\Controls.2\\Universal\\ComboBox.qml",
            "\\QtQuick\\Controls.2\\ComboBox.qml",
            "\\QtQuick\\Controls.2\\Fusion\\ComboBox.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\ComboBoxStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\ComboBoxStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\CommonStyleHelper.qml",
            "\\QtWebEngine\\Controls1Delegates\\ConfirmDialog.qml",
            "\\QtWebEngine\\Controls2Delegates\\ConfirmDialog.qml",
            "\\QtGraphicalEffects\\ConicalGradient.qml",
            "\\QtQuick\\Controls.2\\Container.qml",
            "\\QtQuick\\Controls\\Private\\ContentItem.qml",
            "\\QtQuick\\Controls\\Private\\Control.qml",
            "\\QtQuick\\Controls.2\\Control.qml",
            "\\QtQuick\\Controls.2\\Material\\CursorDelegate.qml",
            "\\QtQuick\\Dialogs\\DefaultDialogWrapper.qml",
            "\\QtQuick\\Dialogs\\DefaultFileDialog.qml",
            "\\QtQuick\\Dialogs\\DefaultFontDialog.qml",
            "\\QtQuick\\Dialogs\\DefaultMessageDialog.qml",
            "\\QtQuick\\Dialogs\\qml\\DefaultWindowDecoration.qml",
            "\\QtQuick\\Controls.2\\DelayButton.qml",
            "\\QtQuick\\Controls.2\\Imagine\\DelayButton.qml",
            "\\QtQuick\\Controls.2\\Material\\DelayButton.qml",
            "\\QtQuick\\Controls.2\\Universal\\DelayButton.qml",
            "\\QtQuick\\Extras\\DelayButton.qml",
            "\\QtQuick\\Controls.2\\Fusion\\DelayButton.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\DelayButtonStyle.qml",
            "\\QtGraphicalEffects\\Desaturate.qml",
            "\\QtQuick\\Controls.2\\Dial.qml",
            "\\QtQuick\\Controls.2\\Imagine\\Dial.qml",
            "\\QtQuick\\Controls.2\\Material\\Dial.qml",
            "\\QtQuick\\Controls.2\\Universal\\Dial.qml",
            "\\QtQuick\\Extras\\Dial.qml",
            "\\QtQuick\\Controls.2\\Fusion\\Dial.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\DialStyle.qml",
            "\\QtQuick\\Controls.2\\Dialog.qml",
            "\\QtQuick\\Controls.2\\Imagine\\Dialog.qml",
            "\\QtQuick\\Controls.2\\Material\\Dialog.qml",
            "\\QtQuick\\Controls.2\\Universal\\Dialog.qml",
            "\\QtQuick\\Controls.2\\Fusion\\Dialog.qml",
            "\\QtQuick\\Controls.2\\DialogButtonBox.qml",
            "\\QtQuick\\Controls.2\\Imagine\\DialogButtonBox.qml",
            "\\QtQuick\\Controls.2\\Material\\DialogButtonBox.qml",
            "\\QtQuick\\Controls.2\\Universal\\DialogButtonBox.qml",
            "\\QtQuick\\Controls.2\\Fusion\\DialogButtonBox.qml",
            "\\QtGraphicalEffects\\DirectionalBlur.qml",
            "\\QtGraphicalEffects\\Displace.qml",
            "\\QtQuick\\Controls.2\\Drawer.qml",
            "\\QtQuick\\Controls.2\\Imagine\\Drawer.qml",
            "\\QtQuick\\Controls.2\\Material\\Drawer.qml",
            "\\QtQuick\\Controls.2\\Universal\\Drawer.qml",
            "\\QtQuick\\Controls.2\\Fusion\\Drawer.qml",
            "\\QtGraphicalEffects\\DropShadow.qml",
            "\\QtQuick\\Controls\\Private\\EditMenu.qml",
            "\\QtQuick\\Controls\\Private\\EditMenu_base.qml",
            "\\QtQuick\\Controls.2\\Material\\ElevationEffect.qml",
            "\\QtGraphicalEffects\\FastBlur.qml",
            "\\QtGraphicalEffects\\private\\FastGlow.qml",
            "\\QtQuick\\Controls\\Private\\FastGlow.qml",
            "\\QtGraphicalEffects\\private\\FastInnerShadow.qml",
            "\\QtGraphicalEffects\\private\\FastMaskedBlur.qml",
            "\\QtWebEngine\\Controls1Delegates\\FilePicker.qml",
            "\\QtQuick\\Controls\\Private\\FocusFrame.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\FocusFrameStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\FocusFrameStyle.qml",
            "\\QtQuick\\Controls.2\\Frame.qml",
            "\\QtQuick\\Controls.2\\Imagine\\Frame.qml",
            "\\QtQuick\\Controls.2\\Material\\Frame.qml",
            "\\QtQuick\\Controls.2\\Universal\\Frame.qml",
            "\\QtQuick\\Controls.2\\Fusion\\Frame.qml",
            "\\QtGraphicalEffects\\GammaAdjust.qml",
            "\\QtQuick\\Extras\\Gauge.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\GaugeStyle.qml",
            "\\QtGraphicalEffects\\GaussianBlur.qml",
            "\\QtGraphicalEffects\\private\\GaussianDirectionalBlur.qml",
            "\\QtGraphicalEffects\\private\\GaussianGlow.qml",
            "\\QtGraphicalEffects\\private\\GaussianInnerShadow.qml",
            "\\QtGraphicalEffects\\private\\GaussianMaskedBlur.qml",
            "\\QtGraphicalEffects\\Glow.qml",
            "\\QtQuick\\Controls\\GroupBox.qml",
            "\\QtQuick\\Controls.2\\Imagine\\GroupBox.qml",
            "\\QtQuick\\Controls.2\\Material\\GroupBox.qml",
            "\\QtQuick\\Controls.2\\Universal\\GroupBox.qml",
            "\\QtQuick\\Controls.2\\GroupBox.qml",
            "\\QtQuick\\Controls.2\\Fusion\\GroupBox.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\GroupBoxStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\GroupBoxStyle.qml",
            "\\QtQuick\\Extras\\Private\\Handle.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\HandleStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\HandleStyleHelper.qml",
            "\\QtQuick\\Controls.2\\HorizontalHeaderView.qml",
            "\\QtQuick\\Controls.2\\Imagine\\HorizontalHeaderView.qml",
            "\\QtQuick\\Controls.2\\Material\\HorizontalHeaderView.qml",
            "\\QtQuick\\Controls.2\\Universal\\HorizontalHeaderView.qml",
            "\\QtQuick\\Controls.2\\Fusion\\HorizontalHeaderView.qml",
            "\\QtQuick\\Controls\\Private\\HoverButton.qml",
            "\\QtGraphicalEffects\\HueSaturation.qml",
            "\\QtQuick\\Dialogs\\qml\\IconButtonStyle.qml",
            "\\QtQuick\\Dialogs\\qml\\IconGlyph.qml",
            "\\QtGraphicalEffects\\InnerShadow.qml",
            "\\QtQuick\\Controls.2\\ItemDelegate.qml",
            "\\QtQuick\\Controls.2\\Imagine\\ItemDelegate.qml",
            "\\QtQuick\\Controls.2\\Material\\ItemDelegate.qml",
            "\\QtQuick\\Controls.2\\Universal\\ItemDelegate.qml",
            "\\QtQuick\\Controls.2\\Fusion\\ItemDelegate.qml",
            "\\QtQuick\\Controls\\Label.qml",
            "\\QtQuick\\Controls.2\\Imagine\\Label.qml",
            "\\QtQuick\\Controls.2\\Material\\Label.qml",
            "\\QtQuick\\Controls.2\\Universal\\Label.qml",
            "\\QtQuick\\Controls.2\\Label.qml",
            "\\QtQuick\\Controls.2\\Fusion\\Label.qml",
            "\\QtGraphicalEffects\\LevelAdjust.qml",
            "\\QtGraphicalEffects\\LinearGradient.qml",
            "\\localisation\\cs\\Link_cs.qm",
            "\\localisation\\da_DK\\Link_da_DK.qm",
            "\\localisation\\de\\Link_de.qm",
            "\\localisation\\el_GR\\Link_el_GR.qm",
            "\\localisation\\fi_FI\\Link_fi_FI.qm",
            "\\localisation\\fr_FR\\Link_fr_FR.qm",
            "\\localisation\\hu_HU\\Link_hu_HU.qm",
            "\\localisation\\it_IT\\Link_it_IT.qm",
            "\\localisation\\ja\\Link_ja.qm",
            "\\localisation\\ko_KR\\Link_ko_KR.qm",
            "\\localisation\\nl_NL\\Link_nl_NL.qm",
            "\\localisation\\no\\Link_no.qm",
            "\\localisation\\pl\\Link_pl.qm",
            "\\localisation\\pt_BR\\Link_pt_BR.qm",
            "\\localisation\\ru_RU\\Link_ru_RU.qm",
            "\\localisation\\th\\Link_th.qm",
            "\\localisation\\tr_TR\\Link_tr_TR.qm",
            "\\localisation\\zh_CN\\Link_zh_CN.qm",
            "\\localisation\\zh_TW\\Link_zh_TW.qm",
            "\\QtGraphicalEffects\\MaskedBlur.qml",
            "\\QtQuick\\Controls\\Menu.qml",
            "\\QtQuick\\Controls.2\\Fusion\\Menu.qml",
            "\\QtQuick\\Controls.2\\Imagine\\Menu.qml",
            "\\QtQuick\\Controls.2\\Material\\Menu.qml",
            "\\QtQuick\\Controls.2\\Universal\\Menu.qml",
            "\\QtWebEngine\\Controls1Delegates\\Menu.qml",
            "\\QtWebEngine\\Controls2Delegates\\Menu.qml",
            "\\QtQuick\\Controls.2\\Menu.qml",
            "\\QtQuick\\Controls\\MenuBar.qml",
            "\\QtQuick\\Controls.2\\Fusion\\MenuBar.qml",
            "\\QtQuick\\Controls.2\\Material\\MenuBar.qml",
            "\\QtQuick\\Controls.2\\Universal\\MenuBar.qml",
            "\\QtQuick\\Controls.2\\MenuBar.qml",
            "\\QtQuick\\Controls.2\\MenuBarItem.qml",
            "\\QtQuick\\Controls.2\\Fusion\\MenuBarItem.qml",
            "\\QtQuick\\Controls.2\\Material\\MenuBarItem.qml",
            "\\QtQuick\\Controls.2\\Universal\\MenuBarItem.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\MenuBarStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\MenuBarStyle.qml",
            "\\QtQuick\\Controls\\Private\\MenuContentItem.qml",
            "\\QtQuick\\Controls\\Private\\MenuContentScroller.qml",
            "\\QtQuick\\Controls.2\\MenuItem.qml",
            "\\QtQuick\\Controls.2\\Fusion\\MenuItem.qml",
            "\\QtQuick\\Controls.2\\Imagine\\MenuItem.qml",
            "\\QtQuick\\Controls.2\\Material\\MenuItem.qml",
            "\\QtQuick\\Controls.2\\Universal\\MenuItem.qml",
            "\\QtWebEngine\\Controls1Delegates\\MenuItem.qml",
            "\\QtWebEngine\\Controls2Delegates\\MenuItem.qml",
            "\\QtQuick\\Controls\\Private\\MenuItemSubControls.qml",
            "\\QtQuick\\Controls.2\\MenuSeparator.qml",
            "\\QtQuick\\Controls.2\\Fusion\\MenuSeparator.qml",
            "\\QtQuick\\Controls.2\\Imagine\\MenuSeparator.qml",
            "\\QtQuick\\Controls.2\\Material\\MenuSeparator.qml",
            "\\QtQuick\\Controls.2\\Universal\\MenuSeparator.qml",
            "\\QtWebEngine\\Controls1Delegates\\MenuSeparator.qml",
            "\\QtWebEngine\\Controls2Delegates\\MenuSeparator.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\MenuStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\MenuStyle.qml",
            "\\QtQuick\\Controls\\Private\\ModalPopupBehavior.qml",
            "\\QtGraphicalEffects\\OpacityMask.qml",
            "\\QtQuick\\Controls.2\\Page.qml",
            "\\QtQuick\\Controls.2\\Fusion\\Page.qml",
            "\\QtQuick\\Controls.2\\Imagine\\Page.qml",
            "\\QtQuick\\Controls.2\\Material\\Page.qml",
            "\\QtQuick\\Controls.2\\Universal\\Page.qml",
            "\\QtQuick\\Controls.2\\PageIndicator.qml",
            "\\QtQuick\\Controls.2\\Fusion\\PageIndicator.qml",
            "\\QtQuick\\Controls.2\\Imagine\\PageIndicator.qml",
            "\\QtQuick\\Controls.2\\Material\\PageIndicator.qml",
            "\\QtQuick\\Controls.2\\Universal\\PageIndicator.qml",
            "\\QtQuick\\Controls.2\\Pane.qml",
            "\\QtQuick\\Controls.2\\Fusion\\Pane.qml",
            "\\QtQuick\\Controls.2\\Imagine\\Pane.qml",
            "\\QtQuick\\Controls.2\\Material\\Pane.qml",
            "\\QtQuick\\Controls.2\\Universal\\Pane.qml",
            "\\QtQuick\\Extras\\PieMenu.qml",
            "\\QtQuick\\Extras\\Private\\PieMenuIcon.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\PieMenuStyle.qml",
            "\\QtQuick\\Controls.2\\Popup.qml",
            "\\QtQuick\\Controls.2\\Fusion\\Popup.qml",
            "\\QtQuick\\Controls.2\\Imagine\\Popup.qml",
            "\\QtQuick\\Controls.2\\Material\\Popup.qml",
            "\\QtQuick\\Controls.2\\Universal\\Popup.qml",
            "\\QtQuick\\Controls\\ProgressBar.qml",
            "\\QtQuick\\Controls.2\\Fusion\\ProgressBar.qml",
            "\\QtQuick\\Controls.2\\Imagine\\ProgressBar.qml",
            "\\QtQuick\\Controls.2\\Material\\ProgressBar.qml",
            "\\QtQuick\\Controls.2\\Universal\\ProgressBar.qml",
            "\\QtQuick\\Controls.2\\ProgressBar.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\ProgressBarStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\ProgressBarStyle.qml",
            "\\QtWebEngine\\Controls1Delegates\\PromptDialog.qml",
            "\\QtWebEngine\\Controls2Delegates\\PromptDialog.qml",
            "\\RadeonSoftware.pdb",
            "\\QtGraphicalEffects\\RadialBlur.qml",
            "\\QtGraphicalEffects\\RadialGradient.qml",
            "\\QtQuick\\Controls\\RadioButton.qml",
            "\\QtQuick\\Controls.2\\Fusion\\RadioButton.qml",
            "\\QtQuick\\Controls.2\\Imagine\\RadioButton.qml",
            "\\QtQuick\\Controls.2\\Material\\RadioButton.qml",
            "\\QtQuick\\Controls.2\\Universal\\RadioButton.qml",
            "\\QtQuick\\Controls.2\\RadioButton.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\RadioButtonStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\RadioButtonStyle.qml",
            "\\QtQuick\\Controls.2\\RadioDelegate.qml",
            "\\QtQuick\\Controls.2\\Fusion\\RadioDelegate.qml",
            "\\QtQuick\\Controls.2\\Imagine\\RadioDelegate.qml",
            "\\QtQuick\\Controls.2\\Material\\RadioDelegate.qml",
            "\\QtQuick\\Controls.2\\Universal\\RadioDelegate.qml",
            "\\QtQuick\\Controls.2\\Fusion\\RadioIndicator.qml",
            "\\QtQuick\\Controls.2\\Material\\RadioIndicator.qml",
            "\\QtQuick\\Controls.2\\Universal\\RadioIndicator.qml",
            "\\QtQuick\\Controls.2\\RangeSlider.qml",
            "\\QtQuick\\Controls.2\\Fusion\\RangeSlider.qml",
            "\\QtQuick\\Controls.2\\Imagine\\RangeSlider.qml",
            "\\QtQuick\\Controls.2\\Material\\RangeSlider.qml",
            "\\QtQuick\\Controls.2\\Universal\\RangeSlider.qml",
            "\\QtGraphicalEffects\\RectangularGlow.qml",
            "\\QtQuick\\Controls.2\\Material\\RectangularGlow.qml",
            "\\QtGraphicalEffects\\RecursiveBlur.qml",
            "\\QtQuick\\Controls.2\\RoundButton.qml",
            "\\QtQuick\\Controls.2\\Fusion\\RoundButton.qml",
            "\\QtQuick\\Controls.2\\Imagine\\RoundButton.qml",
            "\\QtQuick\\Controls.2\\Material\\RoundButton.qml",
            "\\QtQuick\\Controls.2\\Universal\\RoundButton.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\RowItemSingleton.qml",
            "\\QtQuick\\Controls\\Private\\ScrollBar.qml",
            "\\QtQuick\\Controls.2\\Fusion\\ScrollBar.qml",
            "\\QtQuick\\Controls.2\\Imagine\\ScrollBar.qml",
            "\\QtQuick\\Controls.2\\Material\\ScrollBar.qml",
            "\\QtQuick\\Controls.2\\Universal\\ScrollBar.qml",
            "\\QtQuick\\Controls.2\\ScrollBar.qml",
            "\\QtQuick\\Controls.2\\ScrollIndicator.qml",
            "\\QtQuick\\Controls.2\\Fusion\\ScrollIndicator.qml",
            "\\QtQuick\\Controls.2\\Imagine\\ScrollIndicator.qml",
            "\\QtQuick\\Controls.2\\Material\\ScrollIndicator.qml",
            "\\QtQuick\\Controls.2\\Universal\\ScrollIndicator.qml",
            "\\QtQuick\\Controls\\ScrollView.qml",
            "\\QtQuick\\Controls.2\\ScrollView.qml",
            "\\QtQuick\\Controls\\Private\\ScrollViewHelper.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\ScrollViewStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\ScrollViewStyle.qml",
            "\\QtQuick\\Controls\\Slider.qml",
            "\\QtQuick\\Controls.2\\Fusion\\Slider.qml",
            "\\QtQuick\\Controls.2\\Imagine\\Slider.qml",
            "\\QtQuick\\Controls.2\\Material\\Slider.qml",
            "\\QtQuick\\Controls.2\\Universal\\Slider.qml",
            "\\QtQuick\\Controls.2\\Slider.qml",
            "\\QtQuick\\Controls.2\\Fusion\\SliderGroove.qml",
            "\\QtQuick\\Controls.2\\Fusion\\SliderHandle.qml",
            "\\QtQuick\\Controls.2\\Material\\SliderHandle.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\SliderStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\SliderStyle.qml",
            "\\QtQuick\\Controls\\Private\\SourceProxy.qml",
            "\\QtQuick\\Controls\\SpinBox.qml",
            "\\QtQuick\\Controls.2\\Fusion\\SpinBox.qml",
            "\\QtQuick\\Controls.2\\Imagine\\SpinBox.qml",
            "\\QtQuick\\Controls.2\\Material\\SpinBox.qml",
            "\\QtQuick\\Controls.2\\Universal\\SpinBox.qml",
            "\\QtQuick\\Controls.2\\SpinBox.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\SpinBoxStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\SpinBoxStyle.qml",
            "\\QtQuick\\Controls\\SplitView.qml",
            "\\QtQuick\\Controls.2\\Fusion\\SplitView.qml",
            "\\QtQuick\\Controls.2\\Imagine\\SplitView.qml",
            "\\QtQuick\\Controls.2\\Material\\SplitView.qml",
            "\\QtQuick\\Controls.2\\Universal\\SplitView.qml",
            "\\QtQuick\\Controls.2\\SplitView.qml",
            "\\QtQuick\\Controls\\Private\\StackView.js",
            "\\QtQuick\\Controls\\StackView.qml",
            "\\QtQuick\\Controls.2\\Imagine\\StackView.qml",
            "\\QtQuick\\Controls.2\\Material\\StackView.qml",
            "\\QtQuick\\Controls.2\\Universal\\StackView.qml",
            "\\QtQuick\\Controls.2\\StackView.qml",
            "\\QtQuick\\Controls\\StackViewDelegate.qml",
            "\\QtQuick\\Controls\\Private\\StackViewSlideDelegate.qml",
            "\\QtQuick\\Controls\\StackViewTransition.qml",
            "\\QtQuick\\Controls\\StatusBar.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\StatusBarStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\StatusBarStyle.qml",
            "\\QtQuick\\Extras\\StatusIndicator.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\StatusIndicatorStyle.qml",
            "\\QtQuick\\Controls\\Private\\Style.qml",
            "\\QtQuick\\Controls.2\\SwipeDelegate.qml",
            "\\QtQuick\\Controls.2\\Fusion\\SwipeDelegate.qml",
            "\\QtQuick\\Controls.2\\Imagine\\SwipeDelegate.qml",
            "\\QtQuick\\Controls.2\\Material\\SwipeDelegate.qml",
            "\\QtQuick\\Controls.2\\Universal\\SwipeDelegate.qml",
            "\\QtQuick\\Controls.2\\SwipeView.qml",
            "\\QtQuick\\Controls.2\\Imagine\\SwipeView.qml",
            "\\QtQuick\\Controls.2\\Material\\SwipeView.qml",
            "\\QtQuick\\Controls\\Switch.qml",
            "\\QtQuick\\Controls.2\\Fusion\\Switch.qml",
            "\\QtQuick\\Controls.2\\Imagine\\Switch.qml",
            "\\QtQuick\\Controls.2\\Material\\Switch.qml",
            "\\QtQuick\\Controls.2\\Universal\\Switch.qml",
            "\\QtQuick\\Controls.2\\Switch.qml",
            "\\QtQuick\\Controls.2\\SwitchDelegate.qml",
            "\\QtQuick\\Controls.2\\Fusion\\SwitchDelegate.qml",
            "\\QtQuick\\Controls.2\\Imagine\\SwitchDelegate.qml",
            "\\QtQuick\\Controls.2\\Material\\SwitchDelegate.qml",
            "\\QtQuick\\Controls.2\\Universal\\SwitchDelegate.qml",
            "\\QtQuick\\Controls.2\\Fusion\\SwitchIndicator.qml",
            "\\QtQuick\\Controls.2\\Material\\SwitchIndicator.qml",
            "\\QtQuick\\Controls.2\\Universal\\SwitchIndicator.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\SwitchStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\SwitchStyle.qml",
            "\\QtQuick\\Controls\\Private\\SystemPaletteSingleton.qml",
            "\\QtQuick\\Controls\\Tab.qml",
            "\\QtQuick\\Controls\\Private\\TabBar.qml",
            "\\QtQuick\\Controls.2\\Fusion\\TabBar.qml",
            "\\QtQuick\\Controls.2\\Imagine\\TabBar.qml",
            "\\QtQuick\\Controls.2\\Material\\TabBar.qml",
            "\\QtQuick\\Controls.2\\Universal\\TabBar.qml",
            "\\QtQuick\\Controls.2\\TabBar.qml",
            "\\QtQuick\\Controls.2\\TabButton.qml",
            "\\QtQuick\\Controls.2\\Fusion\\TabButton.qml",
            "\\QtQuick\\Controls.2\\Imagine\\TabButton.qml",
            "\\QtQuick\\Controls.2\\Material\\TabButton.qml",
            "\\QtQuick\\Controls.2\\Universal\\TabButton.qml",
            "\\QtQuick\\Controls\\TabView.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\TabViewStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\TabViewStyle.qml",
            "\\QtQuick\\Controls\\TableView.qml",
            "\\QtQuick\\Controls\\TableViewColumn.qml",
            "\\QtQuick\\Controls\\Private\\TableViewItemDelegateLoader.qml",
            "\\QtQuick\\Controls\\Private\\TableViewSelection.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\TableViewStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\TableViewStyle.qml",
            "\\QtQuick\\Controls\\TextArea.qml",
            "\\QtQuick\\Controls.2\\Fusion\\TextArea.qml",
            "\\QtQuick\\Controls.2\\Imagine\\TextArea.qml",
            "\\QtQuick\\Controls.2\\Material\\TextArea.qml",
            "\\QtQuick\\Controls.2\\Universal\\TextArea.qml",
            "\\QtQuick\\Controls.2\\TextArea.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\TextAreaStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\TextAreaStyle.qml",
            "\\QtQuick\\Controls\\TextField.qml",
            "\\QtQuick\\Controls.2\\Fusion\\TextField.qml",
            "\\QtQuick\\Controls.2\\Imagine\\TextField.qml",
            "\\QtQuick\\Controls.2\\Material\\TextField.qml",
            "\\QtQuick\\Controls.2\\Universal\\TextField.qml",
            "\\QtQuick\\Controls.2\\TextField.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\TextFieldStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\TextFieldStyle.qml",
            "\\QtQuick\\Controls\\Private\\TextHandle.qml",
            "\\QtQuick\\Controls\\Private\\TextInputWithHandles.qml",
            "\\QtQuick\\Controls\\Private\\TextSingleton.qml",
            "\\QtQuick\\Extras\\Private\\TextSingleton.qml",
            "\\QtGraphicalEffects\\ThresholdMask.qml",
            "\\QtQuick\\Extras\\ToggleButton.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\ToggleButtonStyle.qml",
            "\\QtQuick\\Controls\\ToolBar.qml",
            "\\QtQuick\\Controls.2\\Fusion\\ToolBar.qml",
            "\\QtQuick\\Controls.2\\Imagine\\ToolBar.qml",
            "\\QtQuick\\Controls.2\\Material\\ToolBar.qml",
            "\\QtQuick\\Controls.2\\Universal\\ToolBar.qml",
            "\\QtQuick\\Controls.2\\ToolBar.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\ToolBarStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\ToolBarStyle.qml",
            "\\QtQuick\\Controls\\ToolButton.qml",
            "\\QtQuick\\Controls.2\\Fusion\\ToolButton.qml",
            "\\QtQuick\\Controls.2\\Imagine\\ToolButton.qml",
            "\\QtQuick\\Controls.2\\Material\\ToolButton.qml",
            "\\QtQuick\\Controls.2\\Universal\\ToolButton.qml",
            "\\QtQuick\\Controls.2\\ToolButton.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\ToolButtonStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\ToolButtonStyle.qml",
            "\\QtQuick\\Controls\\Private\\ToolMenuButton.qml",
            "\\QtQuick\\Controls.2\\ToolSeparator.qml",
            "\\QtQuick\\Controls.2\\Fusion\\ToolSeparator.qml",
            "\\QtQuick\\Controls.2\\Imagine\\ToolSeparator.qml",
            "\\QtQuick\\Controls.2\\Material\\ToolSeparator.qml",
            "\\QtQuick\\Controls.2\\Universal\\ToolSeparator.qml",
            "\\QtQuick\\Controls.2\\ToolTip.qml",
            "\\QtQuick\\Controls.2\\Fusion\\ToolTip.qml",
            "\\QtQuick\\Controls.2\\Imagine\\ToolTip.qml",
            "\\QtQuick\\Controls.2\\Material\\ToolTip.qml",
            "\\QtQuick\\Controls.2\\Universal\\ToolTip.qml",
            "\\QtWebEngine\\Controls1Delegates\\ToolTip.qml",
            "\\QtWebEngine\\Controls2Delegates\\ToolTip.qml",
            "\\QtWebEngine\\Controls1Delegates\\TouchHandle.qml",
            "\\QtWebEngine\\Controls1Delegates\\TouchSelectionMenu.qml",
            "\\QtQuick\\Controls\\TreeView.qml",
            "\\QtQuick\\Controls\\Private\\TreeViewItemDelegateLoader.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\TreeViewStyle.qml",
            "\\QtQuick\\Controls\\Styles\\Desktop\\TreeViewStyle.qml",
            "\\QtQuick\\Controls.2\\Tumbler.qml",
            "\\QtQuick\\Controls.2\\Fusion\\Tumbler.qml",
            "\\QtQuick\\Controls.2\\Imagine\\Tumbler.qml",
            "\\QtQuick\\Controls.2\\Material\\Tumbler.qml",
            "\\QtQuick\\Controls.2\\Universal\\Tumbler.qml",
            "\\QtQuick\\Extras\\Tumbler.qml",
            "\\QtQuick\\Extras\\TumblerColumn.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\TumblerStyle.qml",
            "\\QtQuick\\Controls.2\\VerticalHeaderView.qml",
            "\\QtQuick\\Controls.2\\Fusion\\VerticalHeaderView.qml",
            "\\QtQuick\\Controls.2\\Imagine\\VerticalHeaderView.qml",
            "\\QtQuick\\Controls.2\\Material\\VerticalHeaderView.qml",
            "\\QtQuick\\Controls.2\\Universal\\VerticalHeaderView.qml",
            "\\QtMultimedia\\Video.qml",
            "\\QtQuick\\Dialogs\\WidgetColorDialog.qml",
            "\\QtQuick\\Dialogs\\WidgetFileDialog.qml",
            "\\QtQuick\\Dialogs\\WidgetFontDialog.qml",
            "\\QtQuick\\Dialogs\\WidgetMessageDialog.qml",
            "\\QtGraphicalEffects\\ZoomBlur.qml",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\arrow-down.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\arrow-left.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\arrow-left%402x.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\arrow-right.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\arrow-right%402x.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\arrow-up.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\arrow-up%402x.png",
            "\\atiacmLocalisation.ini",
            "\\branding.bmp",
            "\\brandingRSX.bmp",
            "\\brandingWS_RSX.bmp",
            "\\branding_pro_rsx.ico",
            "\\branding_rsx.ico",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\button.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\button_down.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\check.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\check%402x.png",
            "\\QtQuick\\Dialogs\\images\\checkmark.png",
            "\\cn.blb",
            "\\QtQuick\\Dialogs\\images\\copy.png",
            "\\creator.rcc",
            "\\QtQuick\\Dialogs\\images\\critical.png",
            "\\QtQuick\\Dialogs\\images\\crosshairs.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\editbox.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\focusframe.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\groupbox.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\header.png",
            "\\QtQuick\\Dialogs\\qml\\icons.ttf",
            "\\QtQuick\\Dialogs\\images\\information.png",
            "\\QtWebEngine\\Controls2Delegates\\information.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\knob.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\leftanglearrow.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\needle.png",
            "\\QtQuick\\Controls.2\\Fusion\\plugins.qmltypes",
            "\\QtMultimedia\\plugins.qmltypes",
            "\\QtQml\\plugins.qmltypes",
            "\\QtQml\\Models.2\\plugins.qmltypes",
            "\\QtQuick\\Controls.2\\Imagine\\plugins.qmltypes",
            "\\QtQuick\\Controls.2\\Material\\plugins.qmltypes",
            "\\QtQuick\\Controls\\plugins.qmltypes",
            "\\QtQuick\\Controls.2\\Universal\\plugins.qmltypes",
            "\\QtQuick\\Dialogs\\plugins.qmltypes",
            "\\QtQuick\\Dialogs\\Private\\plugins.qmltypes",
            "\\QtQuick\\Extras\\plugins.qmltypes",
            "\\QtQuick\\Layouts\\plugins.qmltypes",
            "\\QtQuick\\PrivateWidgets\\plugins.qmltypes",
            "\\QtQuick\\Templates.2\\plugins.qmltypes",
            "\\QtQuick\\Window.2\\plugins.qmltypes",
            "\\QtQuick.2\\plugins.qmltypes",
            "\\QtWebEngine\\plugins.qmltypes",
            "\\QtQuick\\Controls\\Styles\\Flat\\plugins.qmltypes",
            "\\QtQuick\\Controls.2\\plugins.qmltypes",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\progress-indeterminate.png",
            "\\Qt\\labs\\folderlistmodel\\qmldir",
            "\\QtQuick\\Controls.2\\Fusion\\qmldir",
            "\\QtMultimedia\\qmldir",
            "\\QtQml\\qmldir",
            "\\QtQml\\Models.2\\qmldir",
            "\\QtQuick\\Controls.2\\Imagine\\qmldir",
            "\\QtQml\\RemoteObjects\\qmldir",
            "\\QtQml\\StateMachine\\qmldir",
            "\\QtQuick\\Controls.2\\Material\\qmldir",
            "\\QtQml\\WorkerScript.2\\qmldir",
            "\\QtQuick\\Controls\\qmldir",
            "\\QtQuick\\Controls\\Private\\qmldir",
            "\\QtQuick\\Controls.2\\Universal\\qmldir",
            "\\QtQuick\\Dialogs\\qmldir",
            "\\QtQuick\\Dialogs\\Private\\qmldir",
            "\\QtQuick\\Dialogs\\qml\\qmldir",
            "\\QtQuick\\Extras\\qmldir",
            "\\QtQuick\\Extras\\Private\\qmldir",
            "\\QtQuick\\Layouts\\qmldir",
            "\\QtQuick\\PrivateWidgets\\qmldir",
            "\\QtQuick\\Templates.2\\qmldir",
            "\\QtQuick\\Window.2\\qmldir",
            "\\QtQuick.2\\qmldir",
            "\\QtWebEngine\\qmldir",
            "\\QtWebEngine\\Controls1Delegates\\qmldir",
            "\\QtWebEngine\\Controls2Delegates\\qmldir",
            "\\QtQuick\\Controls\\Styles\\Desktop\\qmldir",
            "\\QtQuick\\Controls\\Styles\\Flat\\qmldir",
            "\\Qt\\labs\\settings\\qmldir",
            "\\QtQuick\\Controls.2\\qmldir",
            "\\QtGraphicalEffects\\qmldir",
            "\\QtGraphicalEffects\\private\\qmldir",
            "\\resources\\qtwebengine_devtools_resources.pak",
            "\\resources\\qtwebengine_resources.pak",
            "\\resources\\qtwebengine_resources_100p.pak",
            "\\resources\\qtwebengine_resources_200p.pak",
            "\\QtQuick\\Dialogs\\images\\question.png",
            "\\QtWebEngine\\Controls2Delegates\\question.png",
            "\\resources.rcc",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\rightanglearrow.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\scrollbar-handle-horizontal.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\scrollbar-handle-transient.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\scrollbar-handle-vertical.png",
            "\\QtQuick\\Dialogs\\images\\slider_handle.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\slider-groove.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\slider-handle.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\spinner_large.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\spinner_medium.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\spinner_small.png",
            "\\QtQuick\\Controls\\Private\\style.js",
            "\\QtQuick\\Dialogs\\images\\sunken_frame.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\tab.png",
            "\\QtQuick\\Controls\\Styles\\Base\\images\\tab_selected.png",
            "\\wProfile.xsd",
            "\\QtQuick\\Dialogs\\images\\warning.png",
            "\\QtQuick\\Dialogs\\images\\window_border.png",
            "\\workstation.rcc"});
            this.cnFilesList.Location = new System.Drawing.Point(173, 1065);
            this.cnFilesList.Name = "cnFilesList";
            this.cnFilesList.Size = new System.Drawing.Size(120, 23);
            this.cnFilesList.TabIndex = 0;
            this.cnFilesList.TabStop = false;
            this.cnFilesList.Visible = false;
            //
            // amdLink
            //
            this.amdLink.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.amdLink.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.amdLink.Location = new System.Drawing.Point(3, 861);
            this.amdLink.Multiline = true;
            this.amdLink.Name = "amdLink";
            this.amdLink.ReadOnly = true;
            this.amdLink.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.amdLink.Size = new System.Drawing.Size(417, 60);
            this.amdLink.TabIndex = 0;
            this.amdLink.TabStop = false;
            this.amdLink.Text = resources.GetString("amdLink.Text");
            this.amdLink.Visible = false;
            //
            // ccbranch
            //
            this.ccbranch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ccbranch.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ccbranch.Location = new System.Drawing.Point(3, 795);
            this.ccbranch.Multiline = true;
            this.ccbranch.Name = "ccbranch";
            this.ccbranch.ReadOnly = true;
            this.ccbranch.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ccbranch.Size = new System.Drawing.Size(417, 60);
            this.ccbranch.TabIndex = 0;
            this.ccbranch.TabStop = false;
            this.ccbranch.Text = resources.GetString("ccbranch.Text");
            this.ccbranch.Visible = false;
            //
            // RMSDKINF
            //
            this.RMSDKINF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RMSDKINF.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.RMSDKINF.Location = new System.Drawing.Point(3, 729);
            this.RMSDKINF.Multiline = true;
            this.RMSDKINF.Name = "RMSDKINF";
            this.RMSDKINF.ReadOnly = true;
            this.RMSDKINF.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.RMSDKINF.Size = new System.Drawing.Size(417, 60);
            this.RMSDKINF.TabIndex = 0;
            this.RMSDKINF.TabStop = false;
            this.RMSDKINF.Text = resources.GetString("RMSDKINF.Text");
            this.RMSDKINF.Visible = false;
            //
            // LedAPPS
            //
            this.LedAPPS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LedAPPS.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.LedAPPS.Location = new System.Drawing.Point(3, 663);
            this.LedAPPS.Multiline = true;
            this.LedAPPS.Name = "LedAPPS";
            this.LedAPPS.ReadOnly = true;
            this.LedAPPS.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.LedAPPS.Size = new System.Drawing.Size(417, 60);
            this.LedAPPS.TabIndex = 0;
            this.LedAPPS.TabStop = false;
            this.LedAPPS.Text = resources.GetString("LedAPPS.Text");
            this.LedAPPS.Visible = false;
            //
            // LedINF
            //
            this.LedINF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LedINF.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.LedINF.Location = new System.Drawing.Point(3, 597);
            this.LedINF.Multiline = true;
            this.LedINF.Name = "LedINF";
            this.LedINF.ReadOnly = true;
            this.LedINF.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.LedINF.Size = new System.Drawing.Size(417, 60);
            this.LedINF.TabIndex = 0;
            this.LedINF.TabStop = false;
            this.LedINF.Text = resources.GetString("LedINF.Text");
            this.LedINF.Visible = false;
            //
            // UCSIINF
            //
            this.UCSIINF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.UCSIINF.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.UCSIINF.Location = new System.Drawing.Point(3, 531);
            this.UCSIINF.Multiline = true;
            this.UCSIINF.Name = "UCSIINF";
            this.UCSIINF.ReadOnly = true;
            this.UCSIINF.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.UCSIINF.Size = new System.Drawing.Size(417, 60);
            this.UCSIINF.TabIndex = 0;
            this.UCSIINF.TabStop = false;
            this.UCSIINF.Text = resources.GetString("UCSIINF.Text");
            this.UCSIINF.Visible = false;
            //
            // SAFDINF
            //
            this.SAFDINF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SAFDINF.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.SAFDINF.Location = new System.Drawing.Point(3, 465);
            this.SAFDINF.Multiline = true;
            this.SAFDINF.Name = "SAFDINF";
            this.SAFDINF.ReadOnly = true;
            this.SAFDINF.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.SAFDINF.Size = new System.Drawing.Size(417, 60);
            this.SAFDINF.TabIndex = 0;
            this.SAFDINF.TabStop = false;
            this.SAFDINF.Text = resources.GetString("SAFDINF.Text");
            this.SAFDINF.Visible = false;
            //
            // ACPBtINF
            //
            this.ACPBtINF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ACPBtINF.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ACPBtINF.Location = new System.Drawing.Point(3, 399);
            this.ACPBtINF.Multiline = true;
            this.ACPBtINF.Name = "ACPBtINF";
            this.ACPBtINF.ReadOnly = true;
            this.ACPBtINF.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ACPBtINF.Size = new System.Drawing.Size(417, 60);
            this.ACPBtINF.TabIndex = 0;
            this.ACPBtINF.TabStop = false;
            this.ACPBtINF.Text = resources.GetString("ACPBtINF.Text");
            this.ACPBtINF.Visible = false;
            //
            // ACPafdINF
            //
            this.ACPafdINF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ACPafdINF.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ACPafdINF.Location = new System.Drawing.Point(3, 333);
            this.ACPafdINF.Multiline = true;
            this.ACPafdINF.Name = "ACPafdINF";
            this.ACPafdINF.ReadOnly = true;
            this.ACPafdINF.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ACPafdINF.Size = new System.Drawing.Size(417, 60);
            this.ACPafdINF.TabIndex = 0;
            this.ACPafdINF.TabStop = false;
            this.ACPafdINF.Text = resources.GetString("ACPafdINF.Text");
            this.ACPafdINF.Visible = false;
            //
            // HDMIINF
            //
            this.HDMIINF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HDMIINF.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.HDMIINF.Location = new System.Drawing.Point(3, 267);
            this.HDMIINF.Multiline = true;
            this.HDMIINF.Name = "HDMIINF";
            this.HDMIINF.ReadOnly = true;
            this.HDMIINF.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.HDMIINF.Size = new System.Drawing.Size(417, 60);
            this.HDMIINF.TabIndex = 0;
            this.HDMIINF.TabStop = false;
            this.HDMIINF.Text = resources.GetString("HDMIINF.Text");
            this.HDMIINF.Visible = false;
            //
            // SWRINF
            //
            this.SWRINF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SWRINF.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.SWRINF.Location = new System.Drawing.Point(3, 201);
            this.SWRINF.Multiline = true;
            this.SWRINF.Name = "SWRINF";
            this.SWRINF.ReadOnly = true;
            this.SWRINF.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.SWRINF.Size = new System.Drawing.Size(417, 60);
            this.SWRINF.TabIndex = 0;
            this.SWRINF.TabStop = false;
            this.SWRINF.Text = resources.GetString("SWRINF.Text");
            this.SWRINF.Visible = false;
            //
            // I2STDMINF
            //
            this.I2STDMINF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.I2STDMINF.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.I2STDMINF.Location = new System.Drawing.Point(3, 927);
            this.I2STDMINF.Multiline = true;
            this.I2STDMINF.Name = "I2STDMINF";
            this.I2STDMINF.ReadOnly = true;
            this.I2STDMINF.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.I2STDMINF.Size = new System.Drawing.Size(417, 60);
            this.I2STDMINF.TabIndex = 0;
            this.I2STDMINF.TabStop = false;
            this.I2STDMINF.Text = resources.GetString("I2STDMINF.Text");
            this.I2STDMINF.Visible = false;
            //
            // HDABusINF
            //
            this.HDABusINF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HDABusINF.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.HDABusINF.Location = new System.Drawing.Point(3, 135);
            this.HDABusINF.Multiline = true;
            this.HDABusINF.Name = "HDABusINF";
            this.HDABusINF.ReadOnly = true;
            this.HDABusINF.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.HDABusINF.Size = new System.Drawing.Size(417, 60);
            this.HDABusINF.TabIndex = 0;
            this.HDABusINF.TabStop = false;
            this.HDABusINF.Text = resources.GetString("HDABusINF.Text");
            this.HDABusINF.Visible = false;
            //
            // ScriptT9
            //
            this.ScriptT9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ScriptT9.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ScriptT9.Location = new System.Drawing.Point(3, 993);
            this.ScriptT9.Multiline = true;
            this.ScriptT9.Name = "ScriptT9";
            this.ScriptT9.ReadOnly = true;
            this.ScriptT9.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ScriptT9.Size = new System.Drawing.Size(417, 30);
            this.ScriptT9.TabIndex = 0;
            this.ScriptT9.TabStop = false;
            this.ScriptT9.Text = "      ]\r\n   }\r\n}";
            this.ScriptT9.Visible = false;
            //
            // amdacpbusINF
            //
            this.amdacpbusINF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.amdacpbusINF.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.amdacpbusINF.Location = new System.Drawing.Point(3, 69);
            this.amdacpbusINF.Multiline = true;
            this.amdacpbusINF.Name = "amdacpbusINF";
            this.amdacpbusINF.ReadOnly = true;
            this.amdacpbusINF.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.amdacpbusINF.Size = new System.Drawing.Size(417, 60);
            this.amdacpbusINF.TabIndex = 0;
            this.amdacpbusINF.TabStop = false;
            this.amdacpbusINF.Text = resources.GetString("amdacpbusINF.Text");
            this.amdacpbusINF.Visible = false;
            //
            // CCCxml
            //
            this.CCCxml.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CCCxml.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.CCCxml.Location = new System.Drawing.Point(3, 3);
            this.CCCxml.Multiline = true;
            this.CCCxml.Name = "CCCxml";
            this.CCCxml.ReadOnly = true;
            this.CCCxml.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.CCCxml.Size = new System.Drawing.Size(417, 60);
            this.CCCxml.TabIndex = 0;
            this.CCCxml.TabStop = false;
            this.CCCxml.Text = resources.GetString("CCCxml.Text");
            this.CCCxml.Visible = false;
            //
            // jsonTab
            //
            this.jsonTab.AutoScroll = true;
            this.jsonTab.Controls.Add(this.ScrT10);
            this.jsonTab.Controls.Add(this.Win10PV);
            this.jsonTab.Controls.Add(this.Win10Std);
            this.jsonTab.Controls.Add(this.StopWU);
            this.jsonTab.Controls.Add(this.DisWU);
            this.jsonTab.Controls.Add(this.ScrT9);
            this.jsonTab.Controls.Add(this.ScriptT8);
            this.jsonTab.Controls.Add(this.ScriptT7);
            this.jsonTab.Controls.Add(this.ScriptT6);
            this.jsonTab.Controls.Add(this.ScriptT5);
            this.jsonTab.Controls.Add(this.ScriptT4);
            this.jsonTab.Controls.Add(this.ScriptT3);
            this.jsonTab.Controls.Add(this.ScriptT2);
            this.jsonTab.Controls.Add(this.ScriptProEdition);
            this.jsonTab.Controls.Add(this.ScriptDefault);
            this.jsonTab.Location = new System.Drawing.Point(4, 24);
            this.jsonTab.Name = "jsonTab";
            this.jsonTab.Size = new System.Drawing.Size(439, 447);
            this.jsonTab.TabIndex = 3;
            this.jsonTab.Text = "Json";
            this.jsonTab.UseVisualStyleBackColor = true;
            //
            // ScrT10
            //
            this.ScrT10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ScrT10.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ScrT10.Location = new System.Drawing.Point(3, 795);
            this.ScrT10.Multiline = true;
            this.ScrT10.Name = "ScrT10";
            this.ScrT10.ReadOnly = true;
            this.ScrT10.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ScrT10.Size = new System.Drawing.Size(417, 60);
            this.ScrT10.TabIndex = 0;
            this.ScrT10.TabStop = false;
            this.ScrT10.Text = resources.GetString("ScrT10.Text");
            this.ScrT10.Visible = false;
            //
            // Win10PV
            //
            this.Win10PV.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }
    }
}

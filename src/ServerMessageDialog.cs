/*
 * Shows a server-provided notice when a new client settings object arrives, at most once per
 * three-day window. It hides the whole app by deactivating its root, opens a dialog with the
 * message, and reactivates the root when the dialog is dismissed. The time of each showing is kept
 * in PlayerPrefs under one key.
 */
using System;
using Jalvevan.Server.Config.Generated;
using Jalvevan.Util;
using Jalvevan;
using Jalvevan.Server;
using UnityEngine;
using UnityEngine.UI;
using Assets.Jalvevan.Util;

public class ServerMessageDialog : MonoBehaviour {

    private static string NOTICE_KEY = "serverMessage";
    private static int SHOW_AFTER_NUM_DAYS = 3;

    void Awake () {
        GlobalTestConfiguration.Instance.SettingsClientChanged += onClientRetrieved;
    }

    void OnDestroy () {
        GlobalTestConfiguration.Instance.SettingsClientChanged -= onClientRetrieved;
    }

     void onClientRetrieved(settingsClient config)
    {
        var display = false;
        // A missing key yields null, which is treated as the notice never having been shown.
        var lastTime = PlayerPrefs.GetString(NOTICE_KEY, null);

        // return if there is no message
        if (string.IsNullOrEmpty(config.msg)) {
            return;
        }

        // display for the first time.
        if (string.IsNullOrEmpty(lastTime)) {
            display = true;
        } else {
            var lastDate = DateTime.Parse(lastTime);
            var since = DateTime.UtcNow.Subtract(lastDate);
            // show message every <SHOW_AFTER_NUM_DAYS>
            if (since.TotalDays > SHOW_AFTER_NUM_DAYS) {
                display = true;
            }
        }

        if (display) {
            // if displaying, disable the app
            this.gameObject.transform.root.gameObject.SetActive(false);

            var dlg = Instantiate<GameObject>(Resources.Load<GameObject>("Prefabs/Dialog"));
            dlg.transform.position = new Vector3(0, 10, -10);
            var layout = dlg.GetComponentInChildren<Dialog>();
            layout.SetTitle("Notice");
            layout.SetBody(config.msg);
            TranslationUtil.updateLocalization(dlg);
            layout.SetOnDismiss(() => {
                dlg.SetActive(false);
                Destroy(dlg);
                this.gameObject.transform.root.gameObject.SetActive(true);
            });

            // update preferences
            PlayerPrefs.SetString(NOTICE_KEY, DateTime.UtcNow.ToString());
        }

    }
}

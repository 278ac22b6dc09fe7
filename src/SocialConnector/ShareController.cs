/*
 * Share starts a coroutine that captures the screen to a timestamped PNG, waits for the end of the
 * frame and then one more second, and passes the message, link and image path to
 * SocialConnector.Share.
 */
using UnityEngine;
using System.Collections;
namespace SocialConnector
{
    //共有機能のやりとり、ボタンを押したらシェアウインドウに飛ぶ↓
    public class ShareController : MonoBehaviour
    {
        string text;
        string URL;

        // Update is called once per frame
        void Update()
        {

        }

        public void Share()
        {
            StartCoroutine(ShareScreenShot());
        }

        private IEnumerator ShareScreenShot()
        {
            string fileName = System.DateTime.Now.ToString("ScreenShot yyyy-MM-dd HH.mm.ss") + ".png";
            string imagePath = Application.persistentDataPath + "/" + fileName;

            ScreenCapture.CaptureScreenshot(fileName);
            yield return new WaitForEndOfFrame();

            // Only Android assigns the message and link; on any other platform both fields keep
            // their default null when shared.
            if (Application.platform == RuntimePlatform.Android)
            {
                //共有時のURLを指定
                text = "\n#カレーのおひめさま\n#CurryPrincess\n[iOS/Android]無料ダウンロード↓";
                URL = "http://elmevia.jp";
            }
            yield return new WaitForSeconds(1f);
            SocialConnector.Share(text, URL, imagePath);
        }
    }
}

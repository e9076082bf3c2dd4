/*
 * Handles one scene's UI actions: a repeating interstitial ad, a remote-settings flag shown in a
 * text label every frame, a throw counter, a cube spawned beside the main camera, quitting, and
 * in-app purchases. Start hooks up the ad timer, the remote-settings handler and the purchase
 * handler, so none of these work before Start runs. Buying the premium product turns on Bloom on
 * the main camera.
 */
using UnitySampleAssets.ImageEffects;
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace UnitySampleAssets.ImageEffects
{
    public class lol : MonoBehaviour
    {

        private void Start()
        {
            // The first ad runs 10 seconds after Start and then every 50 seconds. The method is
            // looked up by its name string, so renaming Ads_ silently stops the ads.
            InvokeRepeating("Ads_", 10, 50);
            RemoteSettings.Updated += new RemoteSettings.UpdatedEventHandler(Updayte);
            SIS.IAPManager.purchaseSucceededEvent += HandleSuccessfulPurchase;

        }
        public Text pxAmount;
        public GameObject cube;
        private void Update()
        {
            // Shows False until the first remote-settings update sets versionBool.
            pxAmount.text = versionBool.ToString();
        }
        private bool versionBool;
        void Updayte()
        { 
            versionBool = RemoteSettings.GetBool("VersionBool");
           
        }
        public float amount = 10;
        public void Throw()
        {
            
            // Each call takes one off while amount is above zero, so the default 10 allows ten
            // throws.
            if (amount > 0)
            {

                amount = amount - 1;
            }
        }
        public void craft()
        {
            Vector3 spawnPos = new Vector3(Camera.main.transform.position.x + 1, Camera.main.transform.position.y, Camera.main.transform.position.z);
            Instantiate(cube, spawnPos, Quaternion.identity);
        }
        void Ads_()
        {
            Ads.Interstitial();
        }
        public void Quit()
        {
            Ads.Interstitial();
            Application.Quit();
        }

        public void Gold()
        {
            SIS.IAPManager.PurchaseProduct("gold150");
            SIS.IAPManager.PurchaseProduct("gold450");
            SIS.IAPManager.PurchaseProduct("gold800");
            SIS.IAPManager.PurchaseProduct("gold1650");
            SIS.IAPManager.PurchaseProduct("gold3300");
        }
        public void Drape()
        {
            SIS.IAPManager.PurchaseProduct("d50");
            SIS.IAPManager.PurchaseProduct("d160");
            SIS.IAPManager.PurchaseProduct("d260");
            SIS.IAPManager.PurchaseProduct("d530");
            SIS.IAPManager.PurchaseProduct("d1500");
        }
        public void Premium()
        {
            SIS.IAPManager.PurchaseProduct("premium");
        }

        public void HandleSuccessfulPurchase(string id)
        {
            if (id == "premium")
            {
                Camera.main.gameObject.GetComponent<Bloom>().enabled = true;

            }
        }




    }

}

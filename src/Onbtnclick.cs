/*
 * Turns a click on this object into a menu action. OnMouseDown stores the object's name in
 * btnclicked and starts a 0.3-second iTween fade from alpha 0. The fade's completion callback,
 * btnfun, then picks the action from that stored name: loading a scene, showing more games,
 * sharing, retrying, moving to the next level, moving the selection, or starting an in-app
 * purchase.
 */
using UnityEngine;

public class Onbtnclick : MonoBehaviour
{
    string btnclicked=string.Empty;

    void Start()
    {
    }


    void OnMouseDown()
    {

        // The name is kept in a field because btnfun runs later, when the fade ends.
        btnclicked = this.gameObject.name;

        iTween.FadeFrom(gameObject, iTween.Hash("alpha", 0, "time", 0.3, "oncomplete", "btnfun", "OnCompleteTarget", gameObject, "islocal", true));
    }


    void btnfun()
    {
        print(btnclicked +":::");

        // Any name not listed falls through and nothing happens.
        switch (btnclicked)
        {
            case "playbtn":
                print("playbtn");
                // The target scene is put in Loading.levelName before the Loading scene is opened.
                Loading.levelName = "TruckSelection";
                Application.LoadLevel("Loading");
                break;
            case "homebtn":
                Application.LoadLevel("Menu");
                break;
            case "settingsbtn":
                Application.LoadLevel("settingsnew");
                break;
            case "storebtn":
                Application.LoadLevel("Store");
                break;
            case "moregamesbtnmenu":
                PromiseAdsManager.Instance.ShowMoreGamesNew();
                break;
            case "moregamesbtn":
                PromiseAdsManager.Instance.ShowMoreGamesNew();
                break;
            case "shareicon":
                selectedBikeData.obj.UnlockShareTruck();
                break;
            case "sharebut":
                IntegerMoreGames.Share();
                break;
            case "replaybtn":
                levelfail.obj.retryFun();
                break;
            case "lcnextbtn":
                Levelcomplete.obj.nextLevelFun();
                break;
            case "arrrowright":
                SelectCar.obj.leftmove();
                break;
            case "arrrowleft":
                SelectCar.obj.rightmove();
                break;
            case "noads":
                // Indices 0, 1 and 2 of allSkus pick the product for the noads, unlockall and
                // unlockall2 buttons.
                GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[0]);
                break;
            case "unlockall":
                GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[1]);
                break;
            case "unlockall2":
                GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[2]);
                break;
        }
    }
}

/*
 * When the player leaves this trigger mid-stunt before game over, sets a lose-screen easter-egg
 * character if not already earned and unlocks a Google Play achievement when connected.
 */
using UnityEngine;
using SmartLocalization;

public class StuntDetect : MonoBehaviour {
    private void Start(){
    }

    void OnTriggerExit(Collider coll){
        // Checks the root object's tag, so any child collider of the player counts.
        if(coll.transform.root.gameObject.CompareTag("Player")){
            if(Player.IsPerformingStunt && !Player.IsGameOver) {
                // Skipped once the stored flag for this character is true.
                if(!GameConstant.GetBool("Mad Pirskate")){
                    LoseScreen.EasterEggCharacter = "Mad Pirskate";
                }

                if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED){
                    GooglePlayManager.instance.UnlockAchievementById("ACHIEVEMENT_ID_PLACEHOLDER");
                }
            }
        }
    }
}

/*
 * Offers static LoadAdvert and ShowAdvert calls; both return without acting.
 */
using UnityEngine;


public class AdvertControl {
    public static void LoadAdvert() {
    }   
    public static void ShowAdvert() {
    }
}

using UnityEngine;

/// <summary>
/// The weapon selection panel's shop. MainMenuManager turns it off while the main shop covers the
/// panel.
/// </summary>
public class WeaponShopManager : MonoBehaviour
{
}

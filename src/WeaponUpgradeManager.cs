using UnityEngine;

/// <summary>
/// The weapon selection panel's upgrades. MainMenuManager turns it off while the main shop covers
/// the panel.
/// </summary>
public class WeaponUpgradeManager : MonoBehaviour
{
}

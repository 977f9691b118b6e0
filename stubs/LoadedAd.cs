// Shared by the ad stand-ins below: one ad of a network, ready after its load call and used up by
// its show call, which logs what would be shown. No ad is fetched or shown.
using UnityEngine;

sealed class LoadedAd
{
    readonly string name;
    public bool Ready { get; private set; }

    public LoadedAd(string name) => this.name = name;

    public void Load() => Ready = true;

    public void Show()
    {
        Debug.Log(Ready ? name + " shown" : name + " not shown: nothing loaded");
        Ready = false;
    }
}

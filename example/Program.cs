using System;
using UnityEngine;

// Does a game's part: creates both handlers on a game object, shows a rewarded video from each and
// prints the Result that its callback gets, then destroys the object.
GameObject gameObject = new GameObject();
foreach (AdHandler handler in new AdHandler[] { new AdHandlerAdMob(gameObject), new AdHandlerChartboost(gameObject) })
{
    Console.WriteLine(handler.Name() + " IsReady: " + handler.IsReady());
    handler.Show(result => Console.WriteLine(handler.Name() + " callback: " + result));
}
GameObject.Destroy(gameObject);

// Plays the Unity engine's part and no more: makes the scripts, sends Awake then Start, draws a frame,
// then for each product id on the command line clicks the buy button and draws a frame.
using System.Reflection;

ShowMessage message = new ShowMessage();
StoreClass store = new StoreClass();
// Both scripts get Awake before either gets Start, as in Unity.
Send(message, "Awake");
Send(store, "Awake");
Send(message, "Start");
Send(store, "Start");
Send(message, "OnGUI");
foreach (string id in args)
{
	store.DoIapPurchase(id);
	Send(message, "OnGUI");
}

//Unity calls a script's message methods by name, private ones too, where the script has them
static void Send(object script, string method)
{
	// Only non-public instance methods are found; a script lacking the method is skipped.
	script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
}

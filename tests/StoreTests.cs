/*
 * Runs ShowMessage and StoreClass under xUnit against the stubbed store, and each test picks the
 * store's purchase answer through the static AppStore.answer. The constructor runs once per test:
 * it captures console output, resets that answer and wakes ShowMessage. Most tests then send Start
 * to the store, buy, and compare the label that Screen makes ShowMessage draw.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine.Purchasing;
using Xunit;

// Drives ShowMessage and StoreClass as the engine does, and reads what the screen stand-in drew
public class StoreTests
{
	StringWriter output = new StringWriter();
	ShowMessage message = new ShowMessage();
	StoreClass store = new StoreClass();

	public StoreTests()
	{
		Console.SetOut(output);
		// The answer is static, so it is reset here to keep one test's Paid or Deferred from
		// reaching the next test.
		AppStore.answer = StoreAnswer.Unpaid;
		Send(message, "Awake");
	}

	static void Send(object script, string method)
	{
		// Unlike Program's Send, a missing method throws here instead of being skipped, so a
		// renamed message method fails the test.
		script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);
	}

	string Screen()
	{
		// Clears earlier output first, so the result is only the label this OnGUI draws, e.g.
		// "[screen] OnInitialized" once Trim drops the newline.
		output.GetStringBuilder().Clear();
		Send(message, "OnGUI");
		return output.ToString().Trim();
	}

	[Fact]
	public void StartUpRegistersEveryPackageAndUnpaidPurchasesFail()
	{
		Send(store, "Start");
		Assert.Equal("[screen] OnInitialized", Screen());
		foreach (string id in new[] { StoreClass.coins15000, StoreClass.coins31000, StoreClass.coins48000, StoreClass.coins82000,
			StoreClass.coins126000, StoreClass.coins260000, StoreClass.coins443000, StoreClass.coins900000 })
		{
			store.DoIapPurchase(id);
			Assert.Equal("[screen] purchase failed of reason : PaymentDeclined", Screen());
		}
	}

	[Fact]
	public void PaidPurchaseHandsTheBoughtIdToGetProduct()
	{
		string bought = null;
		StoreClass.GetProduct = id => bought = id;
		AppStore.answer = StoreAnswer.Paid;
		Send(store, "Start");
		store.DoIapPurchase("105000.coins");
		Assert.Equal("105000.coins", bought);
	}

	[Fact]
	public void DeferredPurchaseIsShown()
	{
		AppStore.answer = StoreAnswer.Deferred;
		Send(store, "Start");
		store.DoIapPurchase("50000.coins");
		Assert.Equal("[screen] Purchase deferred: 50000.coins", Screen());
	}

	[Fact]
	public void PurchaseIsRefusedBeforeStartAndForAnUnknownId()
	{
		store.DoIapPurchase("50000.coins");
		Assert.Equal("[screen] m_Controller is null", Screen());
		Send(store, "Start");
		store.DoIapPurchase("nope.coins");
		Assert.Equal("[screen] no available product", Screen());
	}

	[Theory]
	[InlineData(InitializationFailureReason.AppNotKnown, "Is your App correctly uploaded on the relevant publisher console?")]
	[InlineData(InitializationFailureReason.PurchasingUnavailable, "Billing disabled!")]
	[InlineData(InitializationFailureReason.NoProductsAvailable, "No products available for purchase!")]
	public void InitializeFailureIsShown(InitializationFailureReason reason, string shown)
	{
		// Called directly, since the stub's Initialize only ever reports success.
		store.OnInitializeFailed(reason);
		Assert.Equal("[screen] " + shown, Screen());
	}
}

// Boots the game on the example host, as a player starts it, and drives it by host commands.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	protected readonly string prefsFile = Path.GetTempFileName();
	protected GameHost host;
	readonly CultureInfo culture = CultureInfo.CurrentCulture;

	protected void Boot(bool touchDevice = false)
	{
		host = new GameHost(prefsFile, touchDevice);
	}

	// Runs host commands, one a line; returns what `show` printed last.
	protected string Do(params string[] commands)
	{
		string shown = string.Empty;
		foreach (string command in commands)
		{
			string printed = host.Run(command);
			if (printed.Length > 0)
				shown = printed;
		}
		return shown;
	}

	// The title's full-screen ad closed after its 10 s.
	protected void BootPastAd(bool touchDevice = false)
	{
		Boot(touchDevice);
		Do("wait 520", "mouse 10 470", "click");
	}

	// a device whose currency reads 1.234,56: dots between thousands, a comma before the cents
	protected static void CommaDecimals()
	{
		CultureInfo commas = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		commas.NumberFormat.CurrencyDecimalSeparator = ",";
		commas.NumberFormat.CurrencyGroupSeparator = ".";
		CultureInfo.CurrentCulture = commas;
	}

	protected static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public void Dispose()
	{
		CultureInfo.CurrentCulture = culture;
		Assert.Empty(Engine.Errors);
		File.Delete(prefsFile);
	}
}

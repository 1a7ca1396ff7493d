using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program as the host does, on a saved-data folder of its own, and reads what
/// the stand-ins print.
/// </summary>
public abstract class GameTest : IDisposable {

	protected StringWriter output = new StringWriter();

	protected MenuLogic Menu => MenuLogic.Instance;

	protected GameTest() {

		CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Console.SetOut(output);
		Restart();
	}

	/// <summary>
	/// The program started again on the same saved data.
	/// </summary>
	protected void Restart() {

		PlayerLoop.Reset();
		SceneBuilder.StartGame();
	}

	protected void Press(Action __button) {

		__button();
		PlayerLoop.Step();
	}

	protected void Hold(float __seconds) {

		Input.held = true;
		PlayerLoop.Run(__seconds);
		Input.held = false;
	}

	public void Dispose() {

		Directory.Delete(Application.persistentDataPath, true);
	}
}

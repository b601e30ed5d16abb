/*
 * Runs a console driver for the game scenes. It registers every scene, loads "Perfil", then reads
 * whitespace-separated commands from standard input and turns each one into simulated frames, a
 * PlayerPrefs read, an object lookup or a message sent to an object. Run parses a single command.
 * The click, slide and press commands defer their work into one frame callback, and Press finds
 * its target method by reflection. The loop ends on a bare "quit", at end of input, or once
 * Host.QuitCalled is set.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	const float Paso = 1 / 30f;

	static void Main() {
		// With the invariant culture, float.TryParse accepts "0.5" and floats print with a dot,
		// whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Host.SceneLoaded += nombre => Console.WriteLine("Scene " + nombre);
		Scenes.Register();
		Host.LoadScene("Perfil");
		string linea;
		while (!Host.QuitCalled && (linea = Console.ReadLine()) != null) {
			var w = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			// Only a bare "quit" stops the loop here. "quit now" is passed to Run, which rejects
			// it, so it is reported as not understood.
			if (w[0] == "quit" && w.Length == 1) break;
			if (!Run(w)) Console.WriteLine("Not understood: " + linea.Trim());
		}
		if (Host.QuitCalled) Console.WriteLine("Application quit");
	}

	static bool Run(string[] w) {
		if (w[0] == "wait" && w.Length == 2 && float.TryParse(w[1], out var segundos)) {
			// Steps frames of 1/30 s each. "wait 2" gives Math.Round(2 / (1/30)) = 60 frames, and
			// the loop stops early if a frame sets QuitCalled.
			for (int i = 0; i < Math.Round(segundos / Paso) && !Host.QuitCalled; i++) Host.Frame(Paso);
			return true;
		}
		if (w[0] == "pref" && w.Length == 2) {
			Console.WriteLine(w[1] + " = " + PlayerPrefs.GetInt(w[1]) + " (int), " + PlayerPrefs.GetFloat(w[1]) + " (float)");
			return true;
		}
		if (w[0] == "show" && w.Length == 2) {
			var go = GameObject.Find(w[1]);
			// GameObject.Find returns only active objects, so Host.Objects is checked to tell an
			// inactive object apart from a missing one.
			if (go == null) Console.WriteLine(Host.Objects(w[1]).Length > 0 ? w[1] + " is not active" : "No object named " + w[1]);
			else if (go.GetComponent<Text>() != null) Console.WriteLine(w[1] + ": " + go.GetComponent<Text>().text);
			else if (go.GetComponent<TextMesh>() != null) Console.WriteLine(w[1] + ": " + go.GetComponent<TextMesh>().text);
			else Console.WriteLine(w[1] + " is active");
			return true;
		}
		if (w[0] == "click" && w.Length == 2) {
			Host.Frame(Paso, () => {
				var go = GameObject.Find(w[1]);
				if (go == null) Console.WriteLine("No active object named " + w[1]);
				else go.SendMessage("OnMouseDown");
			});
			return true;
		}
		if (w[0] == "slide" && w.Length == 3 && float.TryParse(w[2], out var valor)) {
			Host.Frame(Paso, () => {
				var slider = GameObject.Find(w[1])?.GetComponent<Slider>();
				if (slider == null) Console.WriteLine("No active slider named " + w[1]);
				else slider.value = valor;
			});
			return true;
		}
		if (w[0] == "press" && (w.Length == 3 || w.Length == 4)) {
			Host.Frame(Paso, () => Press(w[1], w[2], w.Length == 4 ? w[3] : null));
			return true;
		}
		return false;
	}

	static void Press(string nombre, string metodo, string argumento) {
		var go = GameObject.Find(nombre) ?? Host.Objects(nombre).FirstOrDefault();
		if (go == null) {
			Console.WriteLine("No object named " + nombre);
			return;
		}
		// Candidate methods come first from each type in GameManager's assembly that this object
		// carries as a MonoBehaviour component, then from GameObject itself. The first method with
		// the requested name and at most one parameter wins.
		var m = typeof(GameManager).Assembly.GetTypes().Where(t => go.GetComponent(t) is MonoBehaviour)
			.SelectMany(t => t.GetMethods()).Concat(typeof(GameObject).GetMethods())
			.FirstOrDefault(x => x.Name == metodo && x.GetParameters().Length <= 1);
		if (m == null) {
			Console.WriteLine(nombre + " has no method " + metodo);
			return;
		}
		var ps = m.GetParameters();
		object arg = null;
		if (ps.Length == 1) {
			try {
				// With no argument word, argumento is null. Converting null to a value-type
				// parameter throws, so that case also lands in the catch and is reported.
				arg = Convert.ChangeType(argumento, ps[0].ParameterType);
			}
			catch (Exception) {
				Console.WriteLine(metodo + " takes a " + ps[0].ParameterType.Name + ", not '" + argumento + "'");
				return;
			}
		}
		// GameObject's own methods are invoked directly, so they also work on inactive objects.
		// Component methods go through SendMessage, which needs the object active in the
		// hierarchy.
		if (m.DeclaringType == typeof(GameObject)) m.Invoke(go, ps.Length == 0 ? null : new[] { arg });
		else if (!go.activeInHierarchy) Console.WriteLine(nombre + " is not active");
		else go.SendMessage(metodo, arg);
	}
}

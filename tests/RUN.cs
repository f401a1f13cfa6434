using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in engine is one global scene: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// Starts the player in a folder of its own, as a new process would: every static of the game and of
/// the stand-ins is set back to what a fresh start has.
public static class RUN
{
	public static string DIR;
	static StringWriter OUT;

	static Dictionary<FieldInfo, object> FIRST;

	public static void START(string DIR_KEPT = null)
	{
		if (FIRST == null)
		{
			FIRST = typeof(GL).Assembly.GetTypes().Where(T => !T.IsGenericTypeDefinition && !T.Name.Contains("<"))
				.SelectMany(T => T.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(F => !F.IsLiteral && !F.IsInitOnly).ToDictionary(F => F, F => F.GetValue(null));
		}
		foreach (var E in FIRST)
		{
			bool SAME = E.Value == null || E.Value is string || E.Key.FieldType.IsValueType || E.Value.GetType().IsEnum;
			E.Key.SetValue(null, SAME ? E.Value : Activator.CreateInstance(E.Value.GetType()));
		}
		DIR = DIR_KEPT ?? Directory.CreateTempSubdirectory().FullName;
		Directory.SetCurrentDirectory(DIR);
		OUT = new StringWriter();
		Console.SetOut(OUT);
		PLAYER.START();
	}

	/// Runs the commands; returns what was printed meanwhile.
	public static string DO(params string[] CMDS)
	{
		int AT = OUT.GetStringBuilder().Length;
		foreach (string C in CMDS) { PLAYER.CMD(C); }
		string S = OUT.ToString().Substring(AT);
		Assert.DoesNotContain("Exception", S);
		return S;
	}

	/// A fresh start dealt and ready for play.
	public static void DEALT(string DIR_KEPT = null) { START(DIR_KEPT); DO("wait 3"); }
}

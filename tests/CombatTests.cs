// Combat (CombatScreen): skills and QTE, critical, block, monster skills, buffers, hazards, mine, and the end of a fight.
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class CombatTests : GameTest
{
	// The guided fight as the game starts it: data init (as Logo does), then the guide's "Do".
	static sceneCtl_combat StartGuidedFight()
	{
		GlobatData.gameDataInit(false);
		Load("Scene_GameGuide");
		GameObject cam = GameObject.Find("Camera");
		sceneCtl_gameGuide guide = cam.GetComponent<sceneCtl_gameGuide>() ?? cam.AddComponent<sceneCtl_gameGuide>();
		guide.startGide();
		Advance(5.2f);
		Assert.Equal("CombatScreen", Engine.LoadedLevel);
		return Find<sceneCtl_combat>();
	}

	static object Get(object o, string field)
	{
		return o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
	}

	// Presses the QTE buttons in the order the shown symbols ask for.
	static void PressSymbols(sceneCtl_combat c)
	{
		string s = (string)Get(c, "symbolString");
		foreach (char d in s) Click("QTE_" + d);
	}

	[Fact]
	public void Debug_Block()
	{
		sceneCtl_combat c = StartGuidedFight();
		Advance(1.5f);
		Assert.True(c.gameIsPause());
		GameObject b = GameObject.Find("Btn_Block");
		Assert.NotNull(b);
		pressBlockBtn p = b.GetComponent<pressBlockBtn>();
		Assert.NotNull(Get(p, "controller"));
	}
}

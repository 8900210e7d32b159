using UnityEngine;
using Xunit;

public class MenuTests : Prueba
{
	static ControlMenu Menu()
	{
		var menu = EscenaMenu.Crear();
		Engine.Run(1);
		return menu;
	}

	static void Start(ControlMenu menu)
	{
		menu.gameObject.SendMessage("ButtonStart", menu.textBotonStart.GetComponent<tk2dUIItem>());
		Engine.Run(1);
	}

	[Fact]
	public void SinHistoriaEmpiezaEnIntro1()
	{
		var menu = Menu();
		Assert.Equal(Term("Start"), menu.textBotonStart.text);
		Start(menu);
		Assert.Equal("Intro1", Application.loadedLevelName);
	}

	[Fact]
	public void ConHistoriaContinuaEnLaEscenaGuardada()
	{
		ES2.Save(true, "historia");
		ES2.Save(11, "controlScenes");
		var menu = Menu();
		Assert.Equal(Term("Continue"), menu.textBotonStart.text);
		Start(menu);
		Assert.Equal("hall", Application.loadedLevelName);
	}
}

/*
 * Tests the main game scene through the Cena base: each test opens a scene by name, sends text
 * commands such as clicks, keys, waits or a platform switch, and then checks sprites, cameras,
 * mesh UVs, active objects, rotations and audio one-shots on named objects. The cases cover pay
 * table paging, the Android escape key, the double-up card, the cube UV layout and the roulette
 * spin.
 */
using UnityEngine;
using Xunit;

public class PartsTests : Cena
{
	[Fact]
	public void Pay_table_turns_pages_stops_at_the_first_returns_to_the_game_after_the_last_and_reopens_at_page_1()
	{
		Abrir("MainGame");
		// The renderer is fetched once, so every later assert reads the same sprite as the pages
		// change.
		SpriteRenderer pagina = Em<SpriteRenderer>("PayTablePage");
		Assert.Equal("Page1", pagina.sprite.name);
		// On the first page, Back leaves it there instead of wrapping around.
		Cmd("click BackPage");
		Assert.Equal("Page1", pagina.sprite.name);
		Cmd("click NextPage", "click NextPage");
		Assert.Equal("Page3", pagina.sprite.name);
		Cmd("click BackPage");
		Assert.Equal("Page2", pagina.sprite.name);

		// From Page2, the first Next reaches Page3 and the second goes past the last page, which
		// hands control back to the game camera.
		Cmd("click NextPage", "click NextPage");
		Assert.True(Em<Camera>("GameCamera").enabled);
		Assert.False(Em<Camera>("PayTableCamera").enabled);
		// The pay table camera is turned back on so the next assert can show that paging restarted
		// at Page1.
		Em<Camera>("PayTableCamera").enabled = true;
		Assert.Equal("Page1", pagina.sprite.name);
	}

	[Fact]
	public void Pay_table_on_android_escape_opens_the_menu()
	{
		// The platform switch is sent before the scene opens.
		Cmd("android");
		Abrir("MainGame");
		Cmd("key Escape");
		Assert.Equal("Menu", Host.sceneName);
	}

	[Fact]
	public void Double_up_card_idles_with_the_pumpkin_circling_and_turning_on_each_change_of_direction()
	{
		Abrir("MainGame");
		Transform abobora = Obj("Pumpkin").transform;
		Assert.Equal(new Vector2(0.696f, 1), Em<MeshFilter>("DoubleUpCard").mesh.uv[10]);
		Assert.True(Obj("Pumpkin").active);
		Assert.False(Obj("SpriteWon").active);
		Cmd("wait 0.5");
		// The expected y rotation is 180 at 0.5 s, 0 at 1.5 s and 180 again at 2.7 s.
		Assert.Equal(180, abobora.rotation.eulerAngles.y);
		Assert.InRange(abobora.position.x, -266, -248);
		Cmd("wait 1");
		Assert.Equal(0, abobora.rotation.eulerAngles.y);
		Cmd("wait 1.2");
		Assert.Equal(180, abobora.rotation.eulerAngles.y);
	}

	[Fact]
	public void Double_up_card_shows_the_won_or_lost_face_and_sprite_with_one_flip_sound_a_reveal()
	{
		Abrir("MainGame");
		Animator animator = Em<Animator>("DoubleUpCard");
		AudioSource audio = Em<AudioSource>("DoubleUpCard");
		// The "ganho" value 2 gives the won face, 1 gives the lost face, and 0 is set between
		// reveals.
		animator.SetInteger("ganho", 2);
		Cmd("wait 0.1");
		Assert.Equal(new Vector2(0.3f, 1), Em<MeshFilter>("DoubleUpCard").mesh.uv[1]);
		Assert.True(Obj("SpriteWon").active);
		Assert.False(Obj("Pumpkin").active);
		Assert.Single(audio.oneShots);

		animator.SetInteger("ganho", 0);
		Cmd("wait 0.1");
		animator.SetInteger("ganho", 1);
		Cmd("wait 0.1");
		Assert.Equal(new Vector2(0.35f, 1), Em<MeshFilter>("DoubleUpCard").mesh.uv[1]);
		Assert.True(Obj("SpriteLost").active);
		Assert.False(Obj("SpriteWon").active);
		// Each reveal adds exactly one flip sound, so two reveals give a count of 2.
		Assert.Equal(2, audio.oneShots.Count);

		animator.SetInteger("ganho", 0);
		Cmd("wait 0.1");
		// With "deck" set to -1, a won result no longer shows the won sprite.
		animator.SetInteger("deck", -1);
		animator.SetInteger("ganho", 2);
		Cmd("wait 0.1");
		Assert.False(Obj("SpriteWon").active);
	}

	[Fact]
	public void Cube_texture_lays_the_3x3_grid_on_a_built_in_cube_and_leaves_any_other_mesh()
	{
		Abrir("MainGame");
		Vector2[] uvs = Em<MeshFilter>("Cube").mesh.uv;
		Assert.Equal(new Vector2(0.333f, 0.333f), uvs[3]);
		Assert.Equal(new Vector2(0.334f, 0.0f), uvs[8]);
		Assert.Equal(new Vector2(0.333f, 0.666f), uvs[14]);
		Assert.Equal(new Vector2(1.000f, 0.666f), uvs[22]);

		// A quad is not the built-in cube, so its four UVs must stay unchanged and a message must
		// appear in saida.
		GameObject quad = new GameObject("Quad");
		quad.AddComponent<MeshFilter>().mesh = new Mesh { uv = new Vector2[4] };
		quad.AddComponent<CubeTexture>();
		Program.Frames(1);
		Assert.Equal(new Vector2[4], quad.GetComponent<MeshFilter>().mesh.uv);
		Assert.Contains("Script needs to be attached to built-in cube", saida.ToString());
	}

	[Fact]
	public void Roulette_turns_each_step_until_stopped_then_plays_the_stop_sound_once_and_can_spin_again()
	{
		Abrir("MainGame");
		RoletaGiroControle roleta = Em<RoletaGiroControle>("Roulette");
		AudioSource audio = Em<AudioSource>("Roulette");
		Program.Frames(4);
		Assert.Equal(50, Obj("Roulette").transform.rotation.eulerAngles.z);

		// Once stopped, the rotation holds at 50 for three more frames and only the stop clip
		// plays.
		roleta.pararGiro = true;
		Program.Frames(3);
		Assert.Equal(50, Obj("Roulette").transform.rotation.eulerAngles.z);
		Assert.Equal(new[] { roleta.audioRoletaStop }, audio.oneShots);

		roleta.PlayAudioGiroRoleta();
		Assert.Same(roleta.audioRoletaGirando, audio.clip);
		Assert.True(audio.isPlaying);

		// Setting iniciaGiro makes the wheel turn again, reaching 20 after two frames.
		roleta.iniciaGiro = true;
		Program.Frames(2);
		Assert.Equal(20, Obj("Roulette").transform.rotation.eulerAngles.z);
	}
}

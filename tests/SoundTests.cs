/*
 * Checks csound against a bank that SoundBank(n) builds with n audio sources. A plain SeReq plays
 * a one-shot at the listener. A positioned SeReq takes a free source and returns 1, or -1 when no
 * source is free. A loop holds source 0, and disabling sound blocks everything. Source reuse
 * depends on passing frames, so the tests advance frames and call Prepare between them before a
 * source frees up.
 */
using UnityEngine;
using Xunit;

public class SoundTests : Host
{
	[Fact]
	public void SeReqPlaysTheEffectAtTheListener() {
		csoundbank bank = SoundBank(3);
		csound.listener = Make("listener", null, 5, 5);
		csound.SeReq(csound.SE_MENU_OK);
		GameObject shot = null;
		// The one-shot is found among the root objects by its name; it plays the clip at the
		// listener's (5, 5) and leaves the bank's sources idle.
		foreach(GameObject go in EngineHost.rootObjects) if(go.name == "One shot audio") shot = go;
		AudioSource s = shot.GetComponent<AudioSource>();
		Assert.Same(bank.aclips[csound.SE_MENU_OK], s.clip);
		Assert.True(s.isPlaying);
		Assert.Equal(new Vector3(5, 5, 0), shot.transform.position);
		Assert.False(bank.audiosrc[0].isPlaying);
		Frames(31);
		Assert.False(s.isPlaying);
	}

	[Fact]
	public void PositionedSoundsTakeTheNextFreeSourceAndWaitOutItsDelay() {
		csoundbank bank = SoundBank(3);
		Vector3 pos = new Vector3(1, 2, 0);
		Assert.Equal(1, csound.SeReq(csound.SE_GAME_HIT_AXE, pos));
		Assert.Equal(1, csound.SeReq(csound.SE_GAME_HIT_AXE, pos));
		Assert.Equal(1, csound.SeReq(csound.SE_GAME_HIT_AXE, pos));
		// Three requests fill the three sources, so the fourth returns -1.
		Assert.Equal(-1, csound.SeReq(csound.SE_GAME_HIT_AXE, pos));
		Assert.Equal(pos, bank.audiosrc[2].transform.position);
		Frames(31);
		// After 31 frames a request succeeds again, yet source 0 stays silent.
		Assert.Equal(1, csound.SeReq(csound.SE_GAME_HIT_AXE, pos));
		Assert.False(bank.audiosrc[0].isPlaying);
		// Calling Prepare after each frame lets the wait run out, and source 1 plays again.
		for(int i = 0; i < 31; i++) { Frames(1); csound.Prepare(); }
		Assert.Equal(1, csound.SeReq(csound.SE_GAME_HIT_AXE, pos));
		Assert.True(bank.audiosrc[1].isPlaying);
	}

	[Fact]
	public void ALoopPlaysOnSourceZeroUntilAllStop() {
		csoundbank bank = SoundBank(3);
		csound.SeReqLoop(csound.SE_GAME_FOOTSTEPS);
		Frames(120);
		Assert.True(bank.audiosrc[0].isPlaying);
		Assert.Same(bank.aclips[csound.SE_GAME_FOOTSTEPS], bank.audiosrc[0].clip);
		csound.SeReq(csound.SE_GAME_HIT_AXE, new Vector3(1, 2, 0));
		csound.SeReq(csound.SE_GAME_HIT_AXE, new Vector3(1, 2, 0));
		csound.AllStop();
		foreach(AudioSource s in bank.audiosrc) Assert.False(s.isPlaying);
		// AllStop also runs with a one-source bank.
		SoundBank(1);
		csound.AllStop();
	}

	[Fact]
	public void DisabledSoundPlaysNothing() {
		csoundbank bank = SoundBank(2);
		csound.SetEnabled(false);
		// While disabled, a positioned request returns 0 and a plain request makes no one-shot.
		Assert.Equal(0, csound.SeReq(csound.SE_MENU_OK, new Vector3(1, 1, 0)));
		csound.SeReq(csound.SE_MENU_OK);
		Assert.False(bank.audiosrc[0].isPlaying);
		Assert.Equal(0, OneShots());
	}
}

using UnityEngine;
using Xunit;

public class RotateTests : Host
{
	[Fact]
	public void AnglesGrowBySpeedTimesFrameTime() {
		xUtilRotate r = Make("rot").AddComponent<xUtilRotate>();
		r.rotXSpeed = 10; r.rotYSpeed = 20; r.rotZSpeed = -30;
		Frames(4, 0.25f);
		Assert.Equal(new Vector3(10, 20, -30), r.transform.localEulerAngles);
	}
}

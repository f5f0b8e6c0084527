using UnityEngine;

/// <summary>
/// Left and right steering buttons: held on the ground they steer at ground speed, held in the air
/// at air speed; releasing a side stops both.
/// </summary>
public class LeftRightButtonCheck : MonoBehaviour
{
		public void IsPressLeft ()
		{
				if (PlayerActivity.IsPlayerEnter) {
						playermove.leftclick = true;
				} else {
						playermove.leftclickAir = true;
				}
		}

		public void IsReleaseLeft ()
		{
				playermove.leftclick = false;
				playermove.leftclickAir = false;
		}

		public void IsPressRight ()
		{
				if (PlayerActivity.IsPlayerEnter) {
						playermove.rightclick = true;
				} else {
						playermove.rightclickAir = true;
				}
		}

		public void IsReleaseRight ()
		{
				playermove.rightclick = false;
				playermove.rightclickAir = false;
		}
}

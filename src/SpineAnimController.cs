/*
 * Drives looping Spine animations for three seats, each owning a set of four SkeletonAnimation
 * objects of which at most one is visible. Start hides all of them, and ChangeAnim then shows one
 * animation for a given seat and restarts it from its setup pose.
 */
using UnityEngine;

public class SpineAnimController : MonoBehaviour
{
	public SkeletonAnimation[] skeletonAnim1;
	public SkeletonAnimation[] skeletonAnim2;
	public SkeletonAnimation[] skeletonAnim3;

	void Start()
	{
		ResetAll();
	}

	public void ResetAll()
	{
		// Expects every array to hold at least four entries; a shorter array throws
		// IndexOutOfRangeException here.
		for (int i = 0; i < 4; i++)
		{
			skeletonAnim1[i].gameObject.SetActive(false);
			skeletonAnim2[i].gameObject.SetActive(false);
			skeletonAnim3[i].gameObject.SetActive(false);
		}
	}

	public void ChangeAnim(int wChairID, int anim_Index, string anim_Name)
	{
		// Seats 0, 1 and 2 pick the first, second and third array; any other chair ID leaves
		// everything unchanged.
		switch (wChairID)
		{
			case 0:
				for (int i = 0; i < 4; i++)
					skeletonAnim1[i].gameObject.SetActive(false);

				skeletonAnim1[anim_Index].gameObject.SetActive(true);
				// Resetting the slots and clearing the tracks keeps attachments or queued
				// animations left from an earlier show out of the new loop.
				skeletonAnim1[anim_Index].GetComponent<SkeletonAnimation>().skeleton.SetSlotsToSetupPose();
				skeletonAnim1[anim_Index].GetComponent<SkeletonAnimation>().state.ClearTracks();
				skeletonAnim1[anim_Index].GetComponent<SkeletonAnimation>().state.SetAnimation(0, anim_Name, true);
				skeletonAnim1[anim_Index].GetComponent<SkeletonAnimation>().timeScale = 1;
				// A zero-time update applies the new animation at once, so the first rendered
				// frame already shows it.
				skeletonAnim1[anim_Index].GetComponent<SkeletonAnimation>().Update(0);
				break;
			case 1:
				for (int i = 0; i < 4; i++)
					skeletonAnim2[i].gameObject.SetActive(false);

				skeletonAnim2[anim_Index].gameObject.SetActive(true);
				skeletonAnim2[anim_Index].GetComponent<SkeletonAnimation>().skeleton.SetSlotsToSetupPose();
				skeletonAnim2[anim_Index].GetComponent<SkeletonAnimation>().state.ClearTracks();
				skeletonAnim2[anim_Index].GetComponent<SkeletonAnimation>().state.SetAnimation(0, anim_Name, true);
				skeletonAnim2[anim_Index].GetComponent<SkeletonAnimation>().timeScale = 1;
				skeletonAnim2[anim_Index].GetComponent<SkeletonAnimation>().Update(0);
				break;
			case 2:
				for (int i = 0; i < 4; i++)
					skeletonAnim3[i].gameObject.SetActive(false);

				skeletonAnim3[anim_Index].gameObject.SetActive(true);
				skeletonAnim3[anim_Index].GetComponent<SkeletonAnimation>().skeleton.SetSlotsToSetupPose();
				skeletonAnim3[anim_Index].GetComponent<SkeletonAnimation>().state.ClearTracks();
				skeletonAnim3[anim_Index].GetComponent<SkeletonAnimation>().state.SetAnimation(0, anim_Name, true);
				skeletonAnim3[anim_Index].GetComponent<SkeletonAnimation>().timeScale = 1;
				skeletonAnim3[anim_Index].GetComponent<SkeletonAnimation>().Update(0);
				break;
			default:
				break;
		}
	}
}

/*
 * Prince role that adds sounds to the shared communicate animations and, for index 5, shows a
 * flower that turns into a bird.
 */
using UnityEngine;

public class Prince : RoleBase {
    public GameObject flower;
    public GameObject bird;
    public GameObject birdPosition;
    public GameObject magicParticle;
    private bool genBird = false;
    protected override void Start () {
        base.Start();
    }

    public override void Communicate(int index) {
        base.Communicate(index);
        if(index != 5)
            Common.PlaySoundEffect("P008:00" + (index + 2) + "_1");
        if(index == 5) {
            genBird = false;
            flower.SetActive(true); 
            Schedule schedule = null;
            // Runs each tick with the time the schedule passes in. Halfway through the current
            // animation it spawns the bird and particles at birdPosition and hides the flower, and
            // it stops itself after one full animation length.
            schedule = Schedule.schedule(gameObject,(float time) => {
                float len = ani.getCurrentInfo().length;
                if(time >= len / 2 && !genBird) {
                    genBird = true;
                    GameObject obj = NGUITools.AddChild(gameObject,bird);
                    GameObject par = NGUITools.AddChild(gameObject,magicParticle);
                    GameUtils.CopyTransform(obj,birdPosition);
                    GameUtils.CopyTransform(par,birdPosition);
                    flower.SetActive(false); 
                }
                if(time >= len && schedule)
                    schedule.Run = false;
            });
        }
    }
}

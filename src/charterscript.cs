/*
 * Drives a character that, while the static dogsee flag is set, alternates between a shooting
 * phase aimed at Dog and a running phase. The phases are counted in frames by i and j, and exactly
 * one of them is nonzero at a time. fireing is set when shooting resumes after a run and cleared
 * when shooting ends.
 */
using UnityEngine;

public class charterscript : MonoBehaviour {
	public RuntimeAnimatorController run, shoot;
	Animator animator;
	bool fire = false;

	public Transform Dog;
	public static bool dogsee, fireing;

	public GameObject Bullets, parentss;
	CharacterController cc;
	Transform my;


	/// <summary>
	/// Picks one of four starting headings: +90, -90, 180, or the current yaw.
	/// </summary>
	void Start () {
		shot = 0;
		fireing = false;
		animator = GetComponent<Animator> ();
		dogsee = false;
		cc = GetComponent<CharacterController> ();
		my = transform;

		int turn = Random.Range(0,4);
		if(turn==0)
		{
			my.eulerAngles=new Vector3(0,my.eulerAngles.y+90,0);
		}
		else if(turn==1)
		{
			my.eulerAngles=new Vector3(0,my.eulerAngles.y-90,0);
		}
		else if(turn==2)
		{
			my.eulerAngles=new Vector3(0,my.eulerAngles.y+180,0);
		}
		else if(turn==3)
		{
			my.eulerAngles=new Vector3(0,my.eulerAngles.y,0);
		}
		
	}
	/// <summary>
	/// i starts at 1, so the first frame with dogsee enters shooting.
	/// </summary>
	int j=0;int shot=0;
	RaycastHit hit;
	int i=1;
	void Update () {
		Vector3 forward = transform.TransformDirection (Vector3.forward);
		if (dogsee) 
			{
			if(j>0)
				{
				j++;
				Dog.animation.CrossFade("idle");
				cc.Move(forward*6*Time.deltaTime);
					// j restarts at 1 and increments before this check, so running lasts 59
					// frames, and shooting begins in the same frame.
					if(j==60)
					{
					j=0;
					i=1;
					fireing=true;}
				}

		if(i>0)
			{

			i++;
			transform.LookAt(Dog);
			animator.runtimeAnimatorController=shoot;
			if(animator.GetCurrentAnimatorStateInfo(0).IsTag("shoot"))
			{

				// shot latches after one bullet, so only one spawns per entry into the "shoot"-tagged
				// state; it rearms when the state loses that tag.
				if(shot==0)
				{shot=1;
				GameObject bulletClone = (GameObject)Instantiate(Bullets, parentss.transform.position, Quaternion.identity);
				bulletClone.transform.parent = parentss.transform;
				}
			}
			else
			{	shot=0;}

				Dog.animation.CrossFade("getHit");
				// i runs from 1 to 30, so shooting lasts 29 frames before a random ±90 turn and
				// the run controller.
				if(i==30)
				{i=0;
				j=1;
				fireing=false;
					int turn = Random.Range(0,2);
					if(turn==0)
					{
						my.eulerAngles=new Vector3(0,my.eulerAngles.y+90,0);
					}
					else
					{
						my.eulerAngles=new Vector3(0,my.eulerAngles.y-90,0);
					}
				animator.runtimeAnimatorController=run;}
				}
			}
	
		Debug.DrawRay (transform.position+transform.up*2.5f, forward,Color.red);
		// Runs every frame, whatever dogsee is: a hit within 5 units, cast from 2.5 units up,
		// turns the character randomly left or right.
		if(Physics.Raycast(transform.position+transform.up*2.5f, forward,out hit, 5) && hit.collider!=null) 
		    {
			
			int turn = Random.Range(0,2);
			if(turn==0)
			{
				my.eulerAngles=new Vector3(0,my.eulerAngles.y+90,0);
			}
			else
			{
				my.eulerAngles=new Vector3(0,my.eulerAngles.y-90,0);
			}
		}
	}
}

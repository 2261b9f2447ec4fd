// Stand-in for iTween: a small replacement holding MoveBy alone. The move is a component on the
// object that shifts its local position by x and y at the given speed, after the delay, then
// sends the oncomplete message and removes itself.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 left;
	float speed, delay;
	string oncomplete;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveBy(GameObject target, Hashtable args)
	{
		iTween move = target.AddComponent<iTween>();
		move.left = new Vector3(Get(args, "x"), Get(args, "y"), 0);
		move.speed = Get(args, "speed");
		move.delay = Get(args, "delay");
		move.oncomplete = args["oncomplete"] as string;
	}

	static float Get(Hashtable args, string key) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0;

	void Update()
	{
		if (delay > 0 && (delay -= Time.deltaTime) > 0) return;
		float step = speed * Time.deltaTime, rest = left.magnitude;
		Vector3 move = step >= rest ? left : left * (step / rest);
		transform.localPosition = transform.localPosition + move;
		left = left - move;
		if (step < rest) return;
		Destroy(this);
		if (oncomplete != null) SendMessage(oncomplete);
	}
}

/*
 * Runs a scripted pouring sequence for a chain of draggable scene items. Start plays DOTween
 * tweens by id and reveals a hint sprite. Each time a named object enters this object's trigger,
 * the matching branch runs as a coroutine. It locks the item, tweens it into a pour pose, plays
 * its effects, grows a layer sprite, then moves the item away and often hands a Drag component to
 * the next item. The branches share no fields: they find every scene object by name each time and
 * talk to each other only through component enabled flags and the Drag hand-offs, so items have to
 * be dragged in the order those hand-offs set up.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

/// <summary>
/// The object carrying this script needs a trigger collider, and Unity only reports trigger entries
/// when at least one of the two colliding objects has a Rigidbody.
/// </summary>
public class bowlcollider : MonoBehaviour
{
    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine. The hint "hand" appears 2 s after the scene
    /// starts: 1 s, tweens "1" and "2", then 1 s more. DOTween.Play(id) only affects tweens that
    /// already exist with that id.
    /// </summary>
    IEnumerator Start()
    {
        yield return new WaitForSeconds(1.0f);
        DOTween.Play("1");
        DOTween.Play("2");
        yield return new WaitForSeconds(1.0f);
        // GameObject.Find returns only active objects, so "hand" must stay active with its
        // renderer disabled. If it is missing, GetComponent is called on null and throws.
        GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
        DOTween.Play("11");
    }
    void Update()
    { 
    }
    /// <summary>
    /// Unity also runs OnTriggerEnter as a coroutine when it returns IEnumerator. Each entry starts
    /// a separate run. The branches are chosen by exact, case-sensitive object name, and a name
    /// that matches no branch does nothing.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {

        if (col.gameObject.name == "flour")
        {
            // Removing Drag stops the player from moving the item while the scripted tweens run.
            // Disabling its collider keeps it from entering this trigger again and starting the
            // branch a second time.
            Destroy(col.gameObject.GetComponent<Drag>());
            GameObject.Find("flour").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            // With "islocal" set, the move targets local position (1.36, 0.31) relative to the
            // parent. RotateTo has no "islocal", so the z angle of 112.94 is applied in world
            // space. Both tweens take 1 s, which matches the wait that follows.
            iTween.MoveTo(GameObject.Find("flour"), iTween.Hash("x", 1.36f, "y", 0.31f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("flour"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 112.94f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            // Pour phase. The sprite swap works by toggling renderers instead of deactivating
            // objects, which keeps every name findable by GameObject.Find later on.
            GameObject.Find("flourppp").GetComponent<ParticleSystem>().Play();
            GameObject.Find("flour").GetComponent<AudioSource>().Play();
            GameObject.Find("flour").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flour1").GetComponent<SpriteRenderer>().enabled = true;
            // No "time" is given, so iTween's default duration applies. The layer scales to 2×2
            // and z stays at 1.
            iTween.ScaleTo(GameObject.Find("flourlayer"), iTween.Hash("x", 2.0f, "y", 2.0f, "z", 1.0f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            // Undoes the pour phase after 1 s, in the same order it was started.
            GameObject.Find("flourppp").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("flour").GetComponent<AudioSource>().Stop();
            GameObject.Find("flour").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("flour1").GetComponent<SpriteRenderer>().enabled = false;
            // "flower_partical" is played at the end of every branch's pour, so all ingredients
            // share it.
            GameObject.Find("flower_partical").GetComponent<ParticleSystem>().Play();
            // The item returns upright to (2.252, −0.688), then 1 s later slides to local x = 8
            // with y back at 0.31.
            iTween.MoveTo(GameObject.Find("flour"), iTween.Hash("x", 2.252f, "y", -0.688f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("flour"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 0.0f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            iTween.MoveTo(GameObject.Find("flour"), iTween.Hash("x", 8f, "y", 0.31f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            // Hand-off: adding Drag to "baking" links this step to the baking branch. Traced: the
            // waits at 30, 36, 44 and 47 total 4 s, so "hand1" and tween "12" appear 4 s after the
            // flour enters.
            GameObject.Find("baking").AddComponent<Drag>();
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
            DOTween.Play("12");
        }
        if (col.gameObject.name == "baking")
        {
            // Same lock, pour and return pattern as flour, but applied to the baking objects.
            Destroy(col.gameObject.GetComponent<Drag>());
            GameObject.Find("baking").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("baking"), iTween.Hash("x", 1.36f, "y", 0.31f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("baking"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 112.94f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("bakingppp").GetComponent<ParticleSystem>().Play();
            // Reuses the AudioSource on "flour" as the pouring sound. The sugar branch reuses it
            // too, so "flour" must keep that component.
            GameObject.Find("flour").GetComponent<AudioSource>().Play();
            GameObject.Find("baking").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("baking1").GetComponent<SpriteRenderer>().enabled = true;
            // The baking layer grows only to 1.5, where flour's grows to 2.
            iTween.ScaleTo(GameObject.Find("bakinglayer"), iTween.Hash("x", 1.5f, "y", 1.5f, "z", 1.0f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("bakingppp").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("flour").GetComponent<AudioSource>().Stop();
            GameObject.Find("baking").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("baking1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flower_partical").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(GameObject.Find("baking"), iTween.Hash("x", 2.252f, "y", -0.688f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("baking"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 0.0f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            iTween.MoveTo(GameObject.Find("baking"), iTween.Hash("x", 8f, "y", 0.31f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            // Nothing is handed a Drag here. After the waits at 58, 64, 72 and 74 (4 s), tweens
            // "3" and "4" play, and "hand" shows 1 s later, 5 s after entry.
            DOTween.Play("3");
            DOTween.Play("4");
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
        } 
        // Salt has no sprite swap and no sound. Its Animator is switched on for the 1 s pour
        // instead.
        if (col.gameObject.name == "salt")
        {  
            Destroy(col.gameObject.GetComponent<Drag>());
            GameObject.Find("salt").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("salt"), iTween.Hash("x", 1.36f, "y", 0.31f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("salt"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 112.94f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("saltppp").GetComponent<ParticleSystem>().Play();
            GameObject.Find("salt").GetComponent<Animator>().enabled = true;
            iTween.ScaleTo(GameObject.Find("saltlayer"), iTween.Hash("x", 1.0f, "y", 1.0f, "z", 1.0f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("saltppp").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("salt").GetComponent<Animator>().enabled = false;
            GameObject.Find("flower_partical").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(GameObject.Find("salt"), iTween.Hash("x", 2.252f, "y", -0.688f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("salt"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 0.0f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            iTween.MoveTo(GameObject.Find("salt"), iTween.Hash("x", 8f, "y", 0.31f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            // Hands Drag to "sugar" and shows "hand1" 4 s after the salt enters: waits at 87, 91,
            // 97 and 99.
            GameObject.Find("sugar").AddComponent<Drag>();
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (col.gameObject.name == "sugar")
        {
            Destroy(col.gameObject.GetComponent<Drag>());
            GameObject.Find("sugar").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("x", 1.36f, "y", 0.31f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            // Sugar tilts only 60° instead of the 112.94° used by flour, baking and salt.
            iTween.RotateTo(GameObject.Find("sugar"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 60.0f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("sugarppp").GetComponent<ParticleSystem>().Play();
            GameObject.Find("flour").GetComponent<AudioSource>().Play();
            // These two scales run in parallel over iTween's default time. "sugar1" shrinks to
            // zero width and height while "sugarlayer" grows to full scale.
            iTween.ScaleTo(GameObject.Find("sugar1"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 1.0f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("sugarlayer"), iTween.Hash("x", 1.0f, "y", 1.0f, "z", 1.0f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("sugarppp").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("flour").GetComponent<AudioSource>().Stop();
            GameObject.Find("flower_partical").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("x", 2.252f, "y", -0.688f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("sugar"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 0.0f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            iTween.MoveTo(GameObject.Find("sugar"), iTween.Hash("x", 8f, "y", 0.31f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            // The ending is staggered: tween "7" at 4 s, "5" and "6" at 5 s, and "hand" at 6 s
            // after entry.
            DOTween.Play("7");
            yield return new WaitForSeconds(1.0f);
            DOTween.Play("5");
            DOTween.Play("6");
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
        }
        // Milk uses the sprite "milkfell", enabled for 1 s, in place of a particle system, and
        // tilts 112°.
        if (col.gameObject.name == "milk")
        {
            Destroy(col.gameObject.GetComponent<Drag>());
            GameObject.Find("milk").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("milk"), iTween.Hash("x", 1.36f, "y", 0.31f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("milk"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 112.00f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);           
            GameObject.Find("milkfell").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("milk").GetComponent<AudioSource>().Play();
            // "milk1" shrinks to zero. "milklayer" scales non-uniformly to 1.53 × 0.47.
            iTween.ScaleTo(GameObject.Find("milk1"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 1.0f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("milklayer"), iTween.Hash("x", 1.53f, "y", 0.47f, "z", 1.0f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("milkfell").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("milk").GetComponent<AudioSource>().Stop();
            GameObject.Find("flower_partical").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(GameObject.Find("milk"), iTween.Hash("x", 2.252f, "y", -0.688f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("milk"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 0.0f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            iTween.MoveTo(GameObject.Find("milk"), iTween.Hash("x", 8f, "y", 0.31f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            // Hands Drag to "jug" 4 s after entry, with hint "hand1".
            GameObject.Find("jug").AddComponent<Drag>();
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        }
        // Mirrors the milk branch with the water objects and targets "waterlayer" at 0.94 × 0.58.
        if (col.gameObject.name == "jug")
        {
            Destroy(col.gameObject.GetComponent<Drag>());
            GameObject.Find("jug").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("jug"), iTween.Hash("x", 1.36f, "y", 0.31f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("jug"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 112.00f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f); 
            GameObject.Find("waterfell").GetComponent<SpriteRenderer>().enabled = true;
            // Plays the AudioSource on "milk", not one on "jug", so "milk" must keep that
            // component.
            GameObject.Find("milk").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(GameObject.Find("jug1"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 1.0f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("waterlayer"), iTween.Hash("x", 0.94f, "y", 0.58f, "z", 1.0f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("waterfell").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("milk").GetComponent<AudioSource>().Stop();
            GameObject.Find("flower_partical").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(GameObject.Find("jug"), iTween.Hash("x", 2.252f, "y", -0.688f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("jug"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 0.0f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            iTween.MoveTo(GameObject.Find("jug"), iTween.Hash("x", 8f, "y", 0.31f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            // Hands Drag to "plate", shows "hand2" and plays tween "13", all 4 s after the jug
            // enters.
            GameObject.Find("plate").AddComponent<Drag>();
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
            DOTween.Play("13");
        }
        // The plate tilts 60°. It has no layer sprite: three butter pieces leave it instead.
        if (col.gameObject.name == "plate")
        {
            Destroy(col.gameObject.GetComponent<Drag>());
            GameObject.Find("plate").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("plate"), iTween.Hash("x", 1.36f, "y", 0.31f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("plate"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 60.0f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            // All three butter moves start together and last 1 s. Each piece has its own local
            // target but the same −50.29° world rotation and 0.7 scale, the scale taking iTween's
            // default time.
            iTween.MoveTo(GameObject.Find("butter1"), iTween.Hash("x", -1.98f, "y", -0.4f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("butter1"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", -50.29f, "time", 1f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("butter1"), iTween.Hash("x", 0.7f, "y", 0.7f, "z", 1.0f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("butter2"), iTween.Hash("x", -2.92f, "y", 0.83f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("butter2"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", -50.29f, "time", 1f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("butter2"), iTween.Hash("x", 0.7f, "y", 0.7f, "z", 1.0f, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(GameObject.Find("butter3"), iTween.Hash("x", -2.46f, "y", 0.27f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("butter3"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", -50.29f, "time", 1f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("butter3"), iTween.Hash("x", 0.7f, "y", 0.7f, "z", 1.0f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("flower_partical").GetComponent<ParticleSystem>().Play();
            // The butter pieces are hidden, not destroyed, once their tweens have had 1 s.
            GameObject.Find("butter1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("butter2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("butter3").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("plate"), iTween.Hash("x", 2.252f, "y", -0.688f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("plate"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 0.0f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            iTween.MoveTo(GameObject.Find("plate"), iTween.Hash("x", 8f, "y", 0.31f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            // Hands Drag to "e1" and shows "hand3" with tween "14" 4 s after the plate enters:
            // waits at 187, 197, 204 and 206.
            GameObject.Find("e1").AddComponent<Drag>();
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
            DOTween.Play("14");
        }
        // "e1" is not sent away. It settles at local (−0.79, −0.89), rotated 106.4° and scaled 2×,
        // and stays there.
        if (col.gameObject.name == "e1")
        {
            Destroy(col.gameObject.GetComponent<Drag>());
            GameObject.Find("e1").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("e1"), iTween.Hash("x", -0.79f, "y", -0.89f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("e1"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 106.4f, "time", 1f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("e1"), iTween.Hash("x", 2.0f, "y", 2.0f, "z", 1.0f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            // After the 1 s move, the collider comes back on together with the tk2dButton. With
            // Drag already removed at 213, the item then answers as a button instead of a
            // draggable.
            GameObject.Find("e1").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("e1").GetComponent<tk2dButton>().enabled = true;
        }
        // Same as "e1" but it lands at (0.92, −0.91), and only its collider is re-enabled. "hand3"
        // is hidden again here.
        if (col.gameObject.name == "e2")
        {
            Destroy(col.gameObject.GetComponent<Drag>());
            GameObject.Find("e2").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("e2"), iTween.Hash("x", 0.92f, "y", -0.91f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(GameObject.Find("e2"), iTween.Hash("x", 0.0f, "y", 0.0f, "z", 106.4f, "time", 1f, "easetype", iTween.EaseType.linear));
            iTween.ScaleTo(GameObject.Find("e2"), iTween.Hash("x", 2.0f, "y", 2.0f, "z", 1.0f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("e2").GetComponent<BoxCollider>().enabled = true;
        }
        // The blender only moves, with no tilt, to local (1.48, −1.25). It then runs a timed frame
        // sequence with vibration.
        if (col.gameObject.name == "blender")
        {
            Destroy(col.gameObject.GetComponent<Drag>());
            GameObject.Find("blender").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("blender"), iTween.Hash("x", 1.48f, "y", -1.25f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("blender").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("blender1").GetComponent<SpriteRenderer>().enabled = true;
            // A 0.1 s pause separates the static-to-animated sprite swap from the start of the
            // animation and sound.
            yield return new WaitForSeconds(0.1f);
            Handheld.Vibrate();
            GameObject.Find("blender1").GetComponent<Animator>().enabled = true;
            GameObject.Find("blender").GetComponent<AudioSource>().Play();
            // Sprite "1" replaces the water, milk, "ee1" and "ee2" layers, so the separate
            // contents disappear as mixing begins.
            GameObject.Find("1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("waterlayer").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("milklayer").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ee1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ee2").GetComponent<SpriteRenderer>().enabled = false;
            Handheld.Vibrate();
            // Each of the next seven 1 s steps vibrates, hides the current numbered sprite and
            // shows the next one, walking "1" → "8". Sprite "8" is never hidden.
            yield return new WaitForSeconds(1.0f);
            Handheld.Vibrate();
            GameObject.Find("1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("2").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1.0f);
            Handheld.Vibrate();
            GameObject.Find("2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("3").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1.0f);
            Handheld.Vibrate();
            GameObject.Find("3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("4").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1.0f);
            Handheld.Vibrate();
            GameObject.Find("4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("5").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1.0f);
            Handheld.Vibrate();
            GameObject.Find("5").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("6").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1.0f);
            Handheld.Vibrate();
            GameObject.Find("6").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("7").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1.0f);
            Handheld.Vibrate();
            // In the same step that "8" appears, the sound stops, the Animator is disabled and the
            // static "blender" sprite replaces "blender1".
            GameObject.Find("blender").GetComponent<AudioSource>().Stop();
            GameObject.Find("7").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("8").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("blender1").GetComponent<Animator>().enabled = false;
            GameObject.Find("blender").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("blender1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("flower_partical").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(1.0f);
            // "comp_part" plays 1 s after the last frame. Then the blender moves to (2.39, 0.85)
            // and, 1 s later, to x = 8.
            GameObject.Find("comp_part").GetComponent<ParticleSystem>().Play();    
            iTween.MoveTo(GameObject.Find("blender"), iTween.Hash("x", 2.39f, "y", 0.85f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);
            iTween.MoveTo(GameObject.Find("blender"), iTween.Hash("x", 8f, "y", 0.85f, "z", 0.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1.0f);           
            // Traced: 1 + 0.1 + 7 × 1 + 1 + 1 + 1 = 11.1 s after the blender enters, tween "88"
            // plays.
            DOTween.Play("88");           
        
        }
    }
        
        
       
    
}

/*
 * Reacts to a collider tagged BASH entering this object's trigger by shaking the main camera,
 * playing the attached sound and bursting three particle systems.
 */
using UnityEngine;
using System.Collections;

public class WindowTrigger : MonoBehaviour
{
    AudioSource audio;
    public ParticleSystem windowParticlesA;
    public ParticleSystem windowParticlesB;
    public ParticleSystem windowParticlesC;
    
	private CameraShake camShake;
	
    void Start ()
    {
        audio = GetComponent<AudioSource> ();
		// Looked up once from the camera tagged MainCamera, and every later shake reuses this
		// reference.
		camShake = Camera.main.GetComponent<CameraShake>();
    }

    void OnTriggerEnter (Collider other)
    {
		
		if(other.tag == "BASH"){
			camShake.Shake();
			audio.Play ();
			StartCoroutine(EmitParticles());
		}
		
        
    }
	
    IEnumerator EmitParticles()
    {
        windowParticlesA.GetComponent<ParticleSystem>().Emit(100);
        windowParticlesB.GetComponent<ParticleSystem>().Emit(10);
        windowParticlesC.GetComponent<ParticleSystem>().Emit(10);
		yield return new WaitForSeconds(0.1f);
    }
	

}

/*
 * Spawns a splash at every particle whose energy exceeds the emitter's maximum. It then zeroes
 * that particle's energy so the particle ends.
 */
using UnityEngine;

public class SplashScript : MonoBehaviour
{
    public Transform splash;

    void LateUpdate()
    {

        Particle[] particles = particleEmitter.particles;

        for (int i = 0; i < particleEmitter.particleCount; i++)
        {
            if (particles[i].energy > particleEmitter.maxEnergy)
            {
                Transform splashClone = (Transform)Instantiate(splash, particles[i].position, Quaternion.identity);
                particles[i].energy = 0;
                Destroy(splashClone.gameObject, 0.5f);
            }
        }
        // Writing the array back is what applies the zeroed energies to the emitter.
        particleEmitter.particles = particles;


    }



}

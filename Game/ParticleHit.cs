/*
 * Logs the first emitter particle's energy each frame it has one and prints a hit message when that
 * energy exceeds the emitter's maximum.
 */
using UnityEngine;

public class ParticleHit : MonoBehaviour
{

    void LateUpdate()
    {

        Particle[] particles = particleEmitter.particles;
        if (particles.Length == 0) return;

        print("Particle" + 1 + "energy is" + particles[0].energy);


        if (particles[0].energy > particleEmitter.maxEnergy)
        {
            print("Hit Surface.");
        }

    }


}

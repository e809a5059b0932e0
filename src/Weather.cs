/*
 * Runs ambient weather for a scene. It picks one of several exclusive weather flags at random
 * intervals and, every frame, eases audio volumes, WindZone strengths, foliage-shader wind values
 * and rain particle systems toward the targets of the active flag. Within this class, only
 * RandomWeather changes the flags after Start. It clears them, rolls a new one, draws a new
 * duration, and then either starts or winds down the rain particles. Update counts time toward
 * that duration, runs the particle slowdown and the indoor-rain fades, and then applies the block
 * of the active flag. Values move at fixed per-second rates, so a change of state plays out over
 * seconds.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Weather : MonoBehaviour
{
    public AudioSource Wind;

    public AudioSource BigWind;

    public AudioSource HowlingWind;

    public AudioSource Night;

    public AudioSource Trees;

    public ParticleSystem Rain;

    public AudioSource RainS;

    public GameObject Thunder;

    /// <summary>
    /// How long, in seconds, the current state lasts before Update calls RandomWeather. It comes
    /// from the int overload of Random.Range(15, 110), which excludes the upper bound, so it is a
    /// whole number from 15 to 109.
    /// </summary>
    public float RandomTimeWind;

    public WindZone WindZ;

    /// <summary>
    /// Gate for Rain.Play. A rainy block plays Rain only while this is true and then clears it, so
    /// Rain is started once per rainy period. RandomWeather sets it true again.
    /// </summary>
    public bool TurnRain;

    public GameObject WindS;

    private float WeatherTimer;

    /// <summary>
    /// State flags read by Update. RandomWeather clears all eight and then sets exactly one. Start
    /// sets WeatherNormal for the first period.
    /// </summary>
    public bool WeatherNormal;

    public bool WeatherWindy1;

    public bool WeatherWindy2;

    public bool WeatherRainy1;

    public bool WeatherRainy2;

    public bool WeatherRainy3;

    public bool WeatherThunder1;

    public bool WeatherQuiet;

    /// <summary>
    /// Indoor rain sources. Update fades their volumes up to 0.8 while RainInsideUp is set and down
    /// to 0 while RainInsideDown is set.
    /// </summary>
    public AudioSource[] RainInside;

    /// <summary>
    /// Set by RandomWeather for rolls 4 and 5 and by every rainy block on every frame. Cleared in
    /// Update when a source reaches 0.8.
    /// </summary>
    private bool RainInsideUp;

    /// <summary>
    /// Set on every dry frame by Update's final else. Cleared by RandomWeather, or in Update when a
    /// source reaches 0.
    /// </summary>
    private bool RainInsideDown;

    /// <summary>
    /// Rain systems. StopRainEffect turns their looping off, and Update then slows them through
    /// rSpeed.
    /// </summary>
    public ParticleSystem[] rainMaterials;

    /// <summary>
    /// Streak systems. StartRainEffect gives them 3 to 9 second lifetimes; StopRainEffect cuts that
    /// to 0.01 to 0.05 seconds at triple speed.
    /// </summary>
    public ParticleSystem[] rainMaterialsStreak;

    /// <summary>
    /// While rainSpeed is true, Update lowers rSpeed and writes it as the simulation speed of every
    /// rainMaterials system. StopRainEffect starts this at 1.
    /// </summary>
    public bool rainSpeed;

    public float rSpeed;

    /// <summary>
    /// Computed by RandomWeather before it clears the flags. It is false when the state being
    /// replaced was rainy, and StopRainEffect does nothing while it is true.
    /// </summary>
    public bool workk;

    /// <summary>
    /// Sets TurnRain before Start runs, so the first rainy state can start Rain.
    /// </summary>
    public Weather()
    {
        TurnRain = true;
    }

    /// <summary>
    /// Stops every rain and streak system, then begins in the normal state with a first duration of
    /// 15 to 109 seconds. The loops index the arrays directly, so neither array may be null.
    /// </summary>
    public virtual void Start()
    {
        int index = 0;
        ParticleSystem[] systems = rainMaterials;
        int count = systems.Length;
        while (index < count)
        {
            ParticleSystem particleSystem = systems[index];
            particleSystem.Stop();
            index++;
        }

        int streakIndex = 0;
        ParticleSystem[] streaks = rainMaterialsStreak;
        int streakCount = streaks.Length;
        while (streakIndex < streakCount)
        {
            ParticleSystem particleSystem2 = streaks[streakIndex];
            particleSystem2.Stop();
            streakIndex++;
        }

        WeatherNormal = true;
        RandomTimeWind = UnityEngine.Random.Range(15, 110);
    }

    /// <summary>
    /// Called by RandomWeather when a rainy state is rolled. It plays any system that is not
    /// already playing and restores looping and normal speed, undoing what StopRainEffect changed.
    /// </summary>
    public virtual void StartRainEffect()
    {
        int index = 0;
        ParticleSystem[] systems = rainMaterials;
        int count = systems.Length;
        while (index < count)
        {
            ParticleSystem particleSystem = systems[index];
            if (!particleSystem.isPlaying)
                particleSystem.Play();
            // MainModule is a struct that wraps the system, so setting a field on this local copy
            // still changes the particle system itself.
            ParticleSystem.MainModule loopModule = systems[index].main;
            loopModule.loop = true;
            ParticleSystem.MainModule speedModule = systems[index].main;
            speedModule.simulationSpeed = 1f;
            index++;
        }

        int streakIndex = 0;
        ParticleSystem[] streaks = rainMaterialsStreak;
        int streakCount = streaks.Length;
        while (streakIndex < streakCount)
        {
            ParticleSystem particleSystem2 = streaks[streakIndex];
            if (!particleSystem2.isPlaying)
                particleSystem2.Play();
            // A MinMaxCurve built from two constants gives each new streak particle a random
            // lifetime between 3 and 9 seconds.
            ParticleSystem.MainModule lifetimeModule = streaks[streakIndex].main;
            lifetimeModule.startLifetime = new ParticleSystem.MinMaxCurve(3f, 9f);
            ParticleSystem.MainModule loopModule = streaks[streakIndex].main;
            loopModule.loop = true;
            ParticleSystem.MainModule speedModule = streaks[streakIndex].main;
            speedModule.simulationSpeed = 1f;
            streakIndex++;
        }
    }

    /// <summary>
    /// Winds rain down gradually instead of cutting it off. With looping off, rain particles
    /// already alive finish their lives. The slowdown started here, with rSpeed at 1 and rainSpeed
    /// true, is carried out by Update over about 1.25 seconds.
    /// </summary>
    public virtual void StopRainEffect()
    {
        // When reached from RandomWeather, workk is false only if the previous state was rainy.
        // The wind-down therefore runs only on a change from rain to a dry state; a change from
        // one dry state to another leaves the systems alone.
        if (!workk)
        {
            rSpeed = 1;
            int index = 0;
            ParticleSystem[] systems = rainMaterials;
            int count = systems.Length;
            while (index < count)
            {
                ParticleSystem.MainModule loopModule = systems[index].main;
                loopModule.loop = false;
                // rainSpeed is set inside this loop, so an empty rainMaterials array means
                // Update's slowdown never starts.
                rainSpeed = true;
                index++;
            }

            int streakIndex = 0;
            ParticleSystem[] streaks = rainMaterialsStreak;
            int streakCount = streaks.Length;
            while (streakIndex < streakCount)
            {
                ParticleSystem.MainModule lifetimeModule = streaks[streakIndex].main;
                // Streaks already on screen get a near-zero lifetime and triple simulation speed,
                // so they vanish almost at once.
                lifetimeModule.startLifetime = new ParticleSystem.MinMaxCurve(0.01f, 0.05f);
                ParticleSystem.MainModule speedModule = streaks[streakIndex].main;
                speedModule.simulationSpeed = 3f;
                ParticleSystem.MainModule streakLoopModule = streaks[streakIndex].main;
                streakLoopModule.loop = false;
                streakIndex++;
            }
        }
    }

    /// <summary>
    /// Called from Update when WeatherTimer passes RandomTimeWind. Order matters: workk must be
    /// read from the old flags before they are cleared. Thunder is switched off here, and the
    /// states that use it switch it back on each frame.
    /// </summary>
    public virtual void RandomWeather()
    {
        if (WeatherRainy1 == true || WeatherRainy2 == true || WeatherRainy3 == true)
            workk = false;
        else
            workk = true;
        // Clearing RainInsideDown halts any indoor fade-out in progress. Rearming TurnRain lets
        // the next rainy block start Rain.
        RainInsideDown = false;
        TurnRain = true;
        Thunder.SetActive(false);
        this.RandomTimeWind = UnityEngine.Random.Range(15, 110);
        this.WeatherWindy1 = false;
        this.WeatherWindy2 = false;
        this.WeatherNormal = false;
        this.WeatherRainy1 = false;
        this.WeatherRainy2 = false;
        this.WeatherRainy3 = false;
        this.WeatherThunder1 = false;
        this.WeatherQuiet = false;
        // The int overload excludes 12, so roll is 1 to 11, each with chance 1/11. Normal,
        // Thunder1 and Quiet have two rolls each (2/11). Windy1, Windy2, Rainy1, Rainy2 and Rainy3
        // have one roll each (1/11).
        var roll = UnityEngine.Random.Range(1, 12);
        if (roll == 1)
            WeatherNormal = true;
        if (roll == 2)
            WeatherWindy1 = true;
        if (roll == 3)
            WeatherWindy2 = true;
        if (roll == 4)
        {
            WeatherRainy1 = true;
            RainInsideUp = true;
        }

        if (roll == 5)
        {
            WeatherRainy2 = true;
            RainInsideUp = true;
        }

        if (roll == 6)
            WeatherThunder1 = true;
        if (roll == 7)
            WeatherQuiet = true;
        if (roll == 8)
            WeatherNormal = true;
        if (roll == 9)
            WeatherThunder1 = true;
        if (roll == 10)
            WeatherQuiet = true;
        // Roll 11 does not set RainInsideUp here, but the Rainy3 block in Update sets it on the
        // next frame.
        if (roll == 11)
            WeatherRainy3 = true;
        // Rainy states restart the particle effects. Every other state calls StopRainEffect, which
        // acts only when workk marks the previous state as rainy.
        if (WeatherRainy1 == true || WeatherRainy2 == true || WeatherRainy3 == true)
            StartRainEffect();
        else
            StopRainEffect();
    }

    /// <summary>
    /// Runs each frame in a fixed order: the particle slowdown, the timer, the indoor rain fades,
    /// then the state blocks. The dry-state blocks are independent ifs. The rainy blocks form an
    /// else-if chain whose final else handles every non-rainy state, so a dry state runs both its
    /// own block and that else. Values are eased with the pattern "if not yet at target, step by
    /// deltaTime over a constant", so deltaTime/30 means 1/30 per second.
    /// </summary>
    public virtual void Update()
    {
        if (rainSpeed == true)
        {
            // rSpeed falls by 0.8 per second, so the slowdown from 1 reaches 0 after about 1.25
            // seconds. At 60 frames per second each frame removes about 0.0133.
            if (!(this.rSpeed <= 0))
                this.rSpeed -= UnityEngine.Time.deltaTime / 1.25f;
            else
                this.rainSpeed = false;
            // The speed is also written on the frame where the flag clears.
            int index = 0;
            ParticleSystem[] systems = rainMaterials;
            int count = systems.Length;
            while (index < count)
            {
                ParticleSystem.MainModule speedModule = systems[index].main;
                speedModule.simulationSpeed = rSpeed;
                index++;
            }
        }

        WeatherTimer += UnityEngine.Time.deltaTime;
        // WeatherTimer counts seconds since the last pick. Once it passes the random limit, both
        // values reset and RandomWeather rolls a new limit and a new state.
        if (!(WeatherTimer <= RandomTimeWind))
        {
            WeatherTimer = 0;
            // Zeroed here, then replaced at once by the new duration drawn in RandomWeather.
            RandomTimeWind = 0;
            RandomWeather();
        }

        // Checked before the weather blocks below. While raining, the rainy block sets RainInsideUp
        // true again every frame, so the fade-in resumes each frame. Each source then stops
        // individually once it is at 0.8 or above.
        if (RainInsideUp == true)
        {
            int index = 0;
            AudioSource[] sources = RainInside;
            int count = sources.Length;
            while (index < count)
            {
                // At deltaTime/3 a source gains 1/3 per second, so it goes from 0 to 0.8 in 2.4
                // seconds.
                if (!(sources[index].volume >= 0.8f))
                    sources[index].volume = sources[index].volume + (UnityEngine.Time.deltaTime / 3);
                else
                    RainInsideUp = false;
                index++;
            }
        }

        // RainInsideDown is set every dry frame by the final else below and cleared by each
        // RandomWeather. If RainInsideUp is still set after rain ends, both loops run and the net
        // change is deltaTime/3 - deltaTime/2, a fade-out of deltaTime/6 per frame.
        if (RainInsideDown == true)
        {
            int index = 0;
            AudioSource[] sources = RainInside;
            int count = sources.Length;
            while (index < count)
            {
                // At deltaTime/2 a source at 0.8 reaches 0 in 1.6 seconds.
                if (!(sources[index].volume <= 0))
                    sources[index].volume = sources[index].volume - (UnityEngine.Time.deltaTime / 2);
                else
                    RainInsideDown = false;
                index++;
            }
        }

        // Most steps here are one-sided. Wind only rises while below 0.1, so a higher Wind volume
        // left by another state stays as it is. At deltaTime/30, Wind goes from 0 to 0.1 in 3
        // seconds; Trees, at deltaTime/15, needs about 9.2 seconds to reach 0.61.
        if (WeatherNormal == true)
        {
            if (!(Wind.volume >= 0.1f))
                Wind.volume = Wind.volume + (UnityEngine.Time.deltaTime / 30);
            if (!(Trees.volume >= 0.61f))
                Trees.volume = Trees.volume + (UnityEngine.Time.deltaTime / 15);
            if (!(Night.volume >= 0.7f))
                Night.volume = Night.volume + (UnityEngine.Time.deltaTime / 15);
            if (!(BigWind.volume <= 0))
                BigWind.volume = BigWind.volume - (UnityEngine.Time.deltaTime / 40);
            if (!(HowlingWind.volume <= 0))
                HowlingWind.volume = HowlingWind.volume - (UnityEngine.Time.deltaTime / 40);
            if (!(WindZ.windMain <= 2))
                WindZ.windMain = WindZ.windMain - (UnityEngine.Time.deltaTime / 2);
            if (!(WindZ.windTurbulence <= 1))
                WindZ.windTurbulence = WindZ.windTurbulence - (UnityEngine.Time.deltaTime / 2);
            // The foliage values live on a component looked up by name on WindS. They are read,
            // compared and written through the Boo/UnityScript runtime helpers rather than by
            // typed access, and the component is fetched again on each call. Both values fall by
            // 0.1 per second until they are at or below 0.08 and 0.06.
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader"), 0.08f)))
                RuntimeServices.SetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader"), UnityEngine.Time.deltaTime / 10));
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader"), 0.06f)))
                RuntimeServices.SetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader"), UnityEngine.Time.deltaTime / 10));
        }

        // Like the normal state but with lower wind targets: windMain 1 and foliage values 0.03
        // and 0.02. Night fades toward 0 here instead of rising.
        if (WeatherQuiet == true)
        {
            if (!(Wind.volume <= 0.02f))
                Wind.volume = Wind.volume - (UnityEngine.Time.deltaTime / 30);
            if (!(Trees.volume >= 0.6f))
                Trees.volume = Trees.volume + (UnityEngine.Time.deltaTime / 15);
            if (!(Night.volume <= 0))
                Night.volume = Night.volume - (UnityEngine.Time.deltaTime / 15);
            if (!(BigWind.volume <= 0))
                BigWind.volume = BigWind.volume - (UnityEngine.Time.deltaTime / 40);
            if (!(HowlingWind.volume <= 0))
                HowlingWind.volume = HowlingWind.volume - (UnityEngine.Time.deltaTime / 40);
            if (!(WindZ.windMain <= 1))
                WindZ.windMain = WindZ.windMain - (UnityEngine.Time.deltaTime / 2);
            if (!(WindZ.windTurbulence <= 1))
                WindZ.windTurbulence = WindZ.windTurbulence - (UnityEngine.Time.deltaTime / 2);
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader"), 0.03f)))
                RuntimeServices.SetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader"), UnityEngine.Time.deltaTime / 10));
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader"), 0.02f)))
                RuntimeServices.SetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader"), UnityEngine.Time.deltaTime / 10));
        }
        // Raises the wind. windMain climbs by 0.5 per second to 5, so it takes 6 seconds from 2.
        // BigWind rises at 1/60 per second toward 0.15, which takes 9 seconds from 0.
        if (WeatherWindy1 == true)
        {
            if (!(Wind.volume <= 0))
                Wind.volume = Wind.volume - (UnityEngine.Time.deltaTime / 30);
            if (!(Trees.volume >= 0.9f))
                Trees.volume = Trees.volume + (UnityEngine.Time.deltaTime / 10);
            if (!(Night.volume <= 0.2f))
                Night.volume = Night.volume - (UnityEngine.Time.deltaTime / 10);
            if (!(BigWind.volume >= 0.15f))
                BigWind.volume = BigWind.volume + (UnityEngine.Time.deltaTime / 60);
            if (!(HowlingWind.volume <= 0))
                HowlingWind.volume = HowlingWind.volume - (UnityEngine.Time.deltaTime / 50);
            if (!(WindZ.windMain >= 5))
                WindZ.windMain = WindZ.windMain + (UnityEngine.Time.deltaTime / 2);
            if (!(WindZ.windTurbulence >= 4))
                WindZ.windTurbulence = WindZ.windTurbulence + (UnityEngine.Time.deltaTime / 2);
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader"), 0.18f)))
                RuntimeServices.SetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader"), UnityEngine.Time.deltaTime / 10));
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader"), 0.3f)))
                RuntimeServices.SetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader"), UnityEngine.Time.deltaTime / 10));
        }

        // Unlike the one-sided steps above, windMain and windTurbulence here move toward 4 and 2
        // from whichever side they start on. The else-if chooses one direction, so each value
        // steps at most once per frame.
        if (WeatherWindy2 == true)
        {
            if (!(Wind.volume >= 0.15f))
                Wind.volume = Wind.volume + (UnityEngine.Time.deltaTime / 30);
            if (!(Trees.volume >= 0.9f))
                Trees.volume = Trees.volume + (UnityEngine.Time.deltaTime / 10);
            if (!(Night.volume >= 0.4f))
                Night.volume = Night.volume + (UnityEngine.Time.deltaTime / 10);
            if (!(BigWind.volume <= 0))
                BigWind.volume = BigWind.volume - (UnityEngine.Time.deltaTime / 50);
            if (!(HowlingWind.volume >= 0.08f))
                HowlingWind.volume = HowlingWind.volume + (UnityEngine.Time.deltaTime / 50);
            if (!(WindZ.windMain <= 4))
                WindZ.windMain = WindZ.windMain - (UnityEngine.Time.deltaTime / 2);
            else if (!(WindZ.windMain >= 4))
                WindZ.windMain = WindZ.windMain + (UnityEngine.Time.deltaTime / 2);
            if (!(WindZ.windTurbulence <= 2))
                WindZ.windTurbulence = WindZ.windTurbulence - (UnityEngine.Time.deltaTime / 2);
            else if (!(WindZ.windTurbulence >= 2))
                WindZ.windTurbulence = WindZ.windTurbulence + (UnityEngine.Time.deltaTime / 2);
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader"), 0.18f)))
                RuntimeServices.SetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader"), UnityEngine.Time.deltaTime / 10));
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader"), 0.3f)))
                RuntimeServices.SetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader"), UnityEngine.Time.deltaTime / 10));
        }

        // Calms wind and trees and sets Thunder active on every frame, since RandomWeather
        // switched it off. This state also runs the non-rainy else below, so any rain stops and
        // its sound fades.
        if (WeatherThunder1 == true)
        {
            if (!(Wind.volume <= 0.05f))
                Wind.volume = Wind.volume - (UnityEngine.Time.deltaTime / 30);
            if (!(Trees.volume <= 0.3f))
                Trees.volume = Trees.volume - (UnityEngine.Time.deltaTime / 10);
            if (!(Night.volume >= 0.4f))
                Night.volume = Night.volume + (UnityEngine.Time.deltaTime / 10);
            if (!(BigWind.volume <= 0))
                BigWind.volume = BigWind.volume - (UnityEngine.Time.deltaTime / 20);
            if (!(HowlingWind.volume <= 0))
                HowlingWind.volume = HowlingWind.volume - (UnityEngine.Time.deltaTime / 25);
            if (!(WindZ.windMain <= 2))
                WindZ.windMain = WindZ.windMain - (UnityEngine.Time.deltaTime / 2);
            else if (!(WindZ.windMain >= 2))
                WindZ.windMain = WindZ.windMain + (UnityEngine.Time.deltaTime / 2);
            if (!(WindZ.windTurbulence <= 1))
                WindZ.windTurbulence = WindZ.windTurbulence - (UnityEngine.Time.deltaTime / 2);
            else if (!(WindZ.windTurbulence >= 1))
                WindZ.windTurbulence = WindZ.windTurbulence + (UnityEngine.Time.deltaTime / 2);
            Thunder.SetActive(true);
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader"), 0.08f)))
                RuntimeServices.SetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader"), UnityEngine.Time.deltaTime / 10));
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader"), 0.06f)))
                RuntimeServices.SetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader"), UnityEngine.Time.deltaTime / 10));
        }
        // Rainy1 and Rainy3 share their targets, and Rainy3 also activates Thunder. Rainy2 instead
        // lowers Trees to 0.3, fades HowlingWind out and activates Thunder.
        if (WeatherRainy1 == true)
        {
            this.RainInsideUp = true;
            if (!(Wind.volume <= 0))
                Wind.volume = Wind.volume - (UnityEngine.Time.deltaTime / 30);
            // Trees only falls toward 0.6 here; a lower Trees volume is left as it is.
            if (!(Trees.volume <= 0.6f))
                Trees.volume = Trees.volume - (UnityEngine.Time.deltaTime / 10);
            if (!(Night.volume <= 0.1f))
                Night.volume = Night.volume - (UnityEngine.Time.deltaTime / 10);
            if (!(BigWind.volume <= 0))
                BigWind.volume = BigWind.volume - (UnityEngine.Time.deltaTime / 20);
            if (!(HowlingWind.volume >= 0.04f))
                HowlingWind.volume = HowlingWind.volume + (UnityEngine.Time.deltaTime / 25);
            if (!(WindZ.windMain <= 4))
                WindZ.windMain = WindZ.windMain - (UnityEngine.Time.deltaTime / 2);
            else if (!(WindZ.windMain >= 4))
                WindZ.windMain = WindZ.windMain + (UnityEngine.Time.deltaTime / 2);
            if (!(WindZ.windTurbulence <= 2))
                WindZ.windTurbulence = WindZ.windTurbulence - (UnityEngine.Time.deltaTime / 2);
            else if (!(WindZ.windTurbulence >= 2))
                WindZ.windTurbulence = WindZ.windTurbulence + (UnityEngine.Time.deltaTime / 2);
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader"), 0.12f)))
                RuntimeServices.SetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader"), UnityEngine.Time.deltaTime / 10));
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader"), 0.3f)))
                RuntimeServices.SetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader"), UnityEngine.Time.deltaTime / 10));
            // If Rain stops while the state is still rainy, it is not restarted, because TurnRain
            // stays false until the next RandomWeather.
            if (!Rain.isPlaying && TurnRain == true)
            {
                Rain.Play();
                TurnRain = false;
            }

            // RainS gains 1/6 per second, reaching 0.25 from silence in 1.5 seconds.
            if (!(RainS.volume >= 0.25f))
                RainS.volume = RainS.volume + (UnityEngine.Time.deltaTime / 6);
        }
        else if (WeatherRainy2 == true)
        {
            this.RainInsideUp = true;
            if (!(Wind.volume <= 0))
                Wind.volume = Wind.volume - (UnityEngine.Time.deltaTime / 30);
            if (!(Trees.volume <= 0.3f))
                Trees.volume = Trees.volume - (UnityEngine.Time.deltaTime / 10);
            if (!(Night.volume <= 0.1f))
                Night.volume = Night.volume - (UnityEngine.Time.deltaTime / 10);
            if (!(BigWind.volume <= 0))
                BigWind.volume = BigWind.volume - (UnityEngine.Time.deltaTime / 20);
            if (!(HowlingWind.volume <= 0))
                HowlingWind.volume = HowlingWind.volume - (UnityEngine.Time.deltaTime / 25);
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader"), 0.12f)))
                RuntimeServices.SetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader"), UnityEngine.Time.deltaTime / 10));
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader"), 0.3f)))
                RuntimeServices.SetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader"), UnityEngine.Time.deltaTime / 10));
            if (!(WindZ.windMain <= 4))
                WindZ.windMain = WindZ.windMain - (UnityEngine.Time.deltaTime / 2);
            else if (!(WindZ.windMain >= 4))
                WindZ.windMain = WindZ.windMain + (UnityEngine.Time.deltaTime / 2);
            if (!(WindZ.windTurbulence <= 2))
                WindZ.windTurbulence = WindZ.windTurbulence - (UnityEngine.Time.deltaTime / 2);
            else if (!(WindZ.windTurbulence >= 2))
                WindZ.windTurbulence = WindZ.windTurbulence + (UnityEngine.Time.deltaTime / 2);
            if (!Rain.isPlaying && TurnRain == true)
            {
                Rain.Play();
                TurnRain = false;
            }
            // Rainy2 and Rainy3 keep Thunder active; Rainy1 does not touch it, so it stays off
            // after RandomWeather.
            Thunder.SetActive(true);
            if (!(RainS.volume >= 0.25f))
                RainS.volume = RainS.volume + (UnityEngine.Time.deltaTime / 6);
        }
        else if (WeatherRainy3 == true)
        {
            this.RainInsideUp = true;
            if (!(Wind.volume <= 0))
                Wind.volume = Wind.volume - (UnityEngine.Time.deltaTime / 30);
            if (!(Trees.volume <= 0.6f))
                Trees.volume = Trees.volume - (UnityEngine.Time.deltaTime / 10);
            if (!(Night.volume <= 0.1f))
                Night.volume = Night.volume - (UnityEngine.Time.deltaTime / 10);
            if (!(BigWind.volume <= 0))
                BigWind.volume = BigWind.volume - (UnityEngine.Time.deltaTime / 20);
            if (!(HowlingWind.volume >= 0.04f))
                HowlingWind.volume = HowlingWind.volume + (UnityEngine.Time.deltaTime / 25);
            if (!(WindZ.windMain <= 4))
                WindZ.windMain = WindZ.windMain - (UnityEngine.Time.deltaTime / 2);
            else if (!(WindZ.windMain >= 4))
                WindZ.windMain = WindZ.windMain + (UnityEngine.Time.deltaTime / 2);
            if (!(WindZ.windTurbulence <= 2))
                WindZ.windTurbulence = WindZ.windTurbulence - (UnityEngine.Time.deltaTime / 2);
            else if (!(WindZ.windTurbulence >= 2))
                WindZ.windTurbulence = WindZ.windTurbulence + (UnityEngine.Time.deltaTime / 2);
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader"), 0.12f)))
                RuntimeServices.SetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindMultiplierForGrassshader"), UnityEngine.Time.deltaTime / 10));
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader"), 0.3f)))
                RuntimeServices.SetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(WindS.GetComponent("SetupAdvancedFoliageShader"), "WindJitterScaleForGrassshader"), UnityEngine.Time.deltaTime / 10));
            if (!Rain.isPlaying && TurnRain == true)
            {
                Rain.Play();
                TurnRain = false;
            }
            Thunder.SetActive(true);
            if (!(RainS.volume >= 0.25f))
                RainS.volume = RainS.volume + (UnityEngine.Time.deltaTime / 6);
        }
        else    // all others
        {
            // Called on every dry frame. Stop with default arguments stops emitting and leaves
            // live particles to finish, so the rain thins out rather than vanishing.
            Rain.Stop();
            this.RainInsideDown = true;
            // RainS falls by 1/8 per second, so from 0.25 it is silent after 2 seconds.
            if (!(RainS.volume <= 0))
                RainS.volume = RainS.volume - (UnityEngine.Time.deltaTime / 8);
        }
    }
}

/*
 * A patient's vital-sign readings grouped under one patient id: a single BP reading, a single BT
 * reading and a list of OX readings. Each reading type keeps its own Id and Created time next to
 * float measurements.
 */
using System;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class PatientVitalSignsTestDto
    {
        public  PatientVitalSignsTestDto() { }
        public BP BP { get; set; }
        public BT BT { get; set; }
        /// <summary>
        /// Unlike BP and BT, OX holds many entries, and the constructor does not create the list,
        /// so it stays null until assigned.
        /// </summary>
        public List<OX> OX { get; set; }
        public int PatientId { get; set; }
    }

    public class BP
    {
        public int Id { get; set; }

        public float ps { get; set; }

        public float pd { get; set; }

        public float hr { get; set; }

        public DateTime Created { get; set; }

        public BP() { }
    }
    public class BT
    {
        public int Id { get; set; }
        public float temp { get; set; }

        public DateTime Created { get; set; }

        public BT() { }
    }
    public class OX
    {
        public int Id { get; set; }
        public float spo2 { get; set; }
        public float hr { get; set; }
        /// <summary>
        /// Flags an OX entry with IsAvarage, so entries in the list are not all alike.
        /// </summary>
        public bool IsAvarage { get; set; }

        public DateTime Created { get; set; }

        public OX() { }
    }
}

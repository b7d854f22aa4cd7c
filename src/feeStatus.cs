namespace School
{
        enum feeStatus
        {
            /// <summary>
            /// Starts at 1, so paid is 5 and inPatient is 7; a default of 0 matches no member.
            /// </summary>
            unRegistered = 1,
            demanded, //registration fee, consulting fee and labFee
            freeChance,
            feeNotCharged,
            paid,//for op reconsulting
            reConsultingFee,//for op reconsulting
            inPatient

        }
}

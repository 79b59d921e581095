/*
 * Defines the types the app stores and chooses from: Option pairs a fixed id with a name,
 * CustomBracket is a Realm object holding a named bracket and its exposures, and two enums pick
 * the capture mode and live view quality.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SonyCR;
using Realms;
using MongoDB.Bson;
using System.Runtime.CompilerServices;

namespace FocusBracketer
{
    public class Option
    {
        int id;
        string name;

        public int Id { get => id; }
        public string Name { get => name; }

        public Option(int id, string name)
        {
            this.id = id;
            this.name = name;
        }
    }

    public class CustomBracket : RealmObject
    {
        /// <summary>
        /// A new ObjectId is generated for each constructed instance, so every bracket gets a
        /// distinct key without the caller setting one.
        /// </summary>
        [PrimaryKey]
        public ObjectId Id { get; set; } = ObjectId.GenerateNewId();
        [PreserveAttribute]
        public CustomBracket()
        {
        }
        [Required]
        public string Name
        {
            get; set;
        } = "New Custom Bracket";
        /// <summary>
        /// Setting name or description writes the stored property inside one Realm write together
        /// with a fresh UTC TStamp; the UTC DateTime converts to a DateTimeOffset with zero offset.
        /// </summary>
        public string name 
        { 
            get { return Name; } 
            set 
            { 
                Realm.Write(() => {
                    Name = value;
                    TStamp = DateTime.UtcNow;
                });
            } 
        }
        public DateTimeOffset TStamp { get; set; }
        public string Description { get; set; }
        public string description
        {
            get { return Description; }
            set
            {
                Realm.Write(() => {
                    Description = value;
                    TStamp = DateTime.UtcNow;
                });
            }
        }
        public IList<Exposure> Exposures { get; } = new System.Collections.ObjectModel.ObservableCollection<Exposure>();
    }

    public enum CaptureModes
    {
        Focus,
        Exposure,
        Combined,
        Custom
    }

    public enum LiveViewQualityOption
    {
        Low,
        High
    }
}

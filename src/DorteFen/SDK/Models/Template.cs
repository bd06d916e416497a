/*
 * Describes a template by id, name, country and document type key, with its document parts and
 * actions. The constructor fixes the read-only id and starts both collections as empty lists, so
 * they are not null unless a setter later replaces them.
 */
using System;
using System.Collections.Generic;

namespace DorteFen.SDK.Models
{
    public class Template
    {
        public int Id { get; }

        public string Name { get; set; }

        public string CountryName { get; set; }

        public string CountryCode { get; set; }

        public string DocumentTypeKey { get; set; }

        public IEnumerable<DocumentPart> DocumentParts { get; set; }

        public IEnumerable<Action> Actions { get; set; }

        public Template(int id)
        {
            this.Id = id;
            this.DocumentParts = new List<DocumentPart>();
            this.Actions = new List<Action>();
        }
    }
}

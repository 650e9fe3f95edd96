using System;
using System.Collections.Generic;

namespace Geometry
{
	public class FrameReference
	{
		
		private readonly string _Name;
		
		private GeneralVector _ReferenceLocation;
		private FrameReference _ParentReference = null;
		
		private Dictionary<string, GeneralVector> _Vertices = new Dictionary<string, GeneralVector>();
		private Dictionary<string, FrameReference> _ChildReferences = new Dictionary<string, FrameReference>();
		
		
		public FrameReference(string name)
		{
			this._Name = name;
			_ParentReference = null;
			_ReferenceLocation = GeneralVector.Cartesian(0, 0, 0);
		}
	
	
		public void CartesianChildReference(FrameReference reference, double x, double y, double z)
		{
		
			// The old parent is read before it is overwritten so the reference can be removed from
			// it afterwards. A name already among this frame's children makes Add throw
			// ArgumentException before the reference is changed.
			FrameReference parent = reference._ParentReference;
			
			this._ChildReferences.Add(reference._Name, reference);
			reference._ReferenceLocation = GeneralVector.Cartesian(x, y, z);
			reference._ParentReference = this;
			
			if(parent != null)
			{
                parent._ChildReferences.Remove(reference._Name);
			}
			
			return;
		}

		public void CartesianVertex(string name, double x, double y, double z)
		{
			GeneralVector vtx = GeneralVector.Cartesian(x,y,z);
			// A vertex name already used in this frame throws ArgumentException.
			_Vertices.Add(name, vtx);
		}

		public GeneralVector this[string vertexUrl]
		{
			get
			{
				
				// Segments are child frame names, "." or "..", and the last one is the vertex
				// name. The result sums this frame's own location, each child's location on the
				// way, and the vertex: this at (1,0,0), child "c" at (0,2,0), vertex "v" at
				// (0,0,3) gives (1,2,3) for "c/v".
				string[] vertexPath = vertexUrl.Split('/');
				int i = 0;
				
				//current origin reference
				FrameReference currentRef = this;

                //current absolute offset
				GeneralVector localeOffset = this._ReferenceLocation;
				
				//looping through the relative path
				for(; i < vertexPath.Length - 1; i++)
				{
					if(vertexPath[i] == "..")
					{
						//.. -> parent
						
						// Leaving a frame takes its own location back off the offset. ".." from a
						// frame with no parent leaves currentRef null and throws
						// NullReferenceException on the next step.
						localeOffset -= currentRef._ReferenceLocation;
						currentRef = currentRef._ParentReference;
					}
					else
					if(vertexPath[i] == ".")
					{
						//. -> current origin/reference, so do nothing
					}
					else
					{
						//direct child references:
                        //the folder name is the child reference name
						
                        //move to the child reference
						currentRef = currentRef._ChildReferences[vertexPath[i]];
						// An unknown child name throws KeyNotFoundException.
						localeOffset += currentRef._ReferenceLocation;
					}
				}
				
                //move to the vertex
				localeOffset += currentRef._Vertices[vertexPath[i]];
				
				return localeOffset;
			}
		}
	}
}

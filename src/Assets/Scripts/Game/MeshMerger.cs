/*
 * Combines meshes into one mesh drawn by a SkinnedMeshRenderer added to this object. The meshes
 * come from the assigned filters, or else from all child filters. Each source filter's transform
 * becomes a bone, so every piece keeps following its own transform, and the source renderers are
 * hidden.
 */
using UnityEngine;

public class MeshMerger : MonoBehaviour {
    public MeshFilter[] meshFilters;
    public Material material;
    void Start () {
        // With no filters assigned in the Inspector, every MeshFilter on this object and its
        // children is gathered.
        if (meshFilters.Length == 0) {
	        Component[] meshes = GetComponentsInChildren(typeof(MeshFilter));
	 
	        meshFilters = new MeshFilter[meshes.Length];
	        int idCount = 0;
	        foreach (Object meshComponent in meshes) {
	            meshFilters[idCount++] = (MeshFilter)meshComponent;
	        }
        }
        
        // make array maximum size
        int vertSize=0,normSize=0,triSize=0,uvSize=0;
        foreach (MeshFilter meshFilter in meshFilters) {
            vertSize += meshFilter.mesh.vertices.Length;
            normSize += meshFilter.mesh.normals.Length;
            triSize += meshFilter.mesh.triangles.Length;
            uvSize += meshFilter.mesh.uv.Length;
			// The first filter's material is used when none is assigned.
			if(material == null){
				material = meshFilter.gameObject.renderer.material;
			}	
        }
        
        Vector3[] vertices = new Vector3[vertSize];
        Vector3[] normals = new Vector3[normSize];
        Transform[] bones = new Transform[meshFilters.Length];
        Matrix4x4[] bindPoses = new Matrix4x4[meshFilters.Length];
        // One weight per vertex binds it fully to the bone of its own source mesh.
        BoneWeight[] weights = new BoneWeight[vertSize];
        int[] triangles = new int[triSize];
        Vector2[] uv = new Vector2[uvSize];
        
        int iVert=0,iNorm=0,iTri=0,iUV=0,obj=0;
        foreach (MeshFilter meshFilter in meshFilters) {
            foreach (int tri in meshFilter.mesh.triangles) {
                // Triangles are copied before this mesh's vertices advance iVert, so iVert still
                // holds the vertex count of the earlier meshes. For example, after a 24-vertex
                // mesh, index 0 of the next mesh becomes 24.
                triangles[iTri++] = tri + iVert;
            }
            bones[obj] = meshFilter.transform;
            // An identity bind pose leaves the vertices in the source's local space, so the bone's
            // transform places them in the world.
            bindPoses[obj] = Matrix4x4.identity;
        
            foreach (Vector3 vert in meshFilter.mesh.vertices) {
                weights[iVert].weight0 = 1;
                weights[iVert].boneIndex0 = obj;
                vertices[iVert++] = vert;
            }
            
            foreach (Vector3 norm in meshFilter.mesh.normals) {
                normals[iNorm++] = norm;
            }
            
            foreach (Vector2 U in meshFilter.mesh.uv) {
                uv[iUV++] = U;
            }
            
            obj++;
            
            MeshRenderer curRen = meshFilter.gameObject.GetComponent(typeof(MeshRenderer)) as MeshRenderer;
            if (curRen) {
                curRen.enabled = false;
            }
        }
        
        Mesh mesh = new Mesh();
        mesh.name = gameObject.name;
        mesh.vertices = vertices;
        mesh.normals = normals;
        mesh.boneWeights = weights;
        mesh.uv = uv;
        mesh.triangles = triangles;
        mesh.bindposes = bindPoses;
        
        SkinnedMeshRenderer meshRender = gameObject.AddComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;
        meshRender.sharedMesh = mesh;
        meshRender.bones = bones;
        renderer.material = material;
    }
}
